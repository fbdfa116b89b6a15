/*
 * Renders a cable wiremap into a fixed 400 by 300 bitmap. Each of nine rows is a conductor drawn
 * between a left header at ST_xDH and a right header at ST_xRH. Either drawSTWiremap overload
 * picks a size preset from target, stores the layout in the ST_ fields, and reads one detail
 * string per row. The letters in each string choose which private helpers draw end stubs, straight
 * wires, crossings, shorts, opens or error marks. The helpers read those fields plus the IsSolid
 * and GetPinColor tables, so they only give correct geometry after a drawSTWiremap call has set
 * the layout.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Data;

namespace LANTATOR
{
    /// <summary>
    /// Holds per-drawing layout state in instance fields, so one instance should not draw two
    /// wiremaps at the same time.
    /// </summary>
    class STWiremapHelper
    {
        /// <summary>
        /// Layout values in pixels that each drawSTWiremap call overwrites and every draw helper
        /// reads. A row's line sits at y = ST_ytop + row * ST_ystp. Wires run between ST_xob and
        /// ST_xoe, and the end stubs fill the gaps out to ST_xDH and ST_xRH.
        /// </summary>
        private int ST_thruLen;
        private int ST_stubLen;
        private int ST_xDH;
        private int ST_xRH;
        private int ST_ytop;
        private int ST_xob;
        private int ST_xoe;
        private int ST_XsposStep;
        private int ST_yoff;
        private int ST_ystp;
        private float ST_pWidth;

        /// <summary>
        /// Indexed by 1-based row, with entry 0 unused; GetPinColor refills it and returns this
        /// same array instance on every call.
        /// </summary>
        private System.Drawing.Color[] pinColor = new System.Drawing.Color[10];
        /// <summary>
        /// Indexed by 1-based row like pinColor; the IsSolid getter rewrites entries 1 to 9 each
        /// time it is read.
        /// </summary>
        private bool[] isSolid = new bool[10];

        /// <summary>
        /// Draws with colours fixed to WiremapOptions.STD, taking the row strings from
        /// td.ST.S_WIREMAP.DoPinDetails(). Apart from that it matches the string-array overload
        /// step for step, so a change to one usually belongs in both.
        /// </summary>
        public System.Drawing.Bitmap drawSTWiremap(TEST_DATA td, int target)
        {
            // Label for each row in display order, grouping pins as pairs 1-2, 3-6, 4-5, 7-8 with
            // the shield last.
            char[] pinName = { '1', '2', '3', '6', '4', '5', '7', '8', 'S' };
            // Maps a pin number to the 1-based row that shows it. For example, pinNo[6] is 4, the
            // row labelled '6', and pinNo[4] is 5, the row labelled '4'.
            int[] pinNo = { 0, 1, 2, 3, 5, 6, 4, 7, 8 };
            int unit;
            System.Drawing.Font labelFont, headerFont;
            float dotSize;

            // Target 0 gives the largest layout, 1 a medium one, and any other value the smallest.
            // In each preset, ST_XsposStep equals ST_stubLen.
            switch (target)
            {
                case 0:
                    ST_thruLen = 340;
                    ST_stubLen = 20;
                    unit = 5;
                    ST_XsposStep = 20;
                    ST_yoff = 10;
                    ST_ystp = 30;
                    labelFont = new System.Drawing.Font("Arial", 12f);
                    headerFont = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
                    ST_pWidth = 5f;
                    dotSize = 10f;
                    break;
                case 1:
                    ST_thruLen = 170;
                    ST_stubLen = 10;
                    unit = 3;
                    ST_XsposStep = 10;
                    ST_yoff = 5;
                    ST_ystp = 14;
                    labelFont = new System.Drawing.Font("Arial", 7f);
                    headerFont = new System.Drawing.Font("Arial", 7f, System.Drawing.FontStyle.Bold);
                    ST_pWidth = 3f;
                    dotSize = 5f;
                    break;
                default:
                    ST_thruLen = 145;
                    ST_stubLen = 8;
                    unit = 3;
                    ST_XsposStep = 8;
                    ST_yoff = 5;
                    ST_ystp = 11;
                    labelFont = new System.Drawing.Font("Arial", 6f);
                    headerFont = new System.Drawing.Font("Arial", 6f, System.Drawing.FontStyle.Bold);
                    ST_pWidth = 3f;
                    dotSize = 5f;
                    break;
            }

            // Rows 1 to 9 read entries 0 to 8, so this array needs at least nine entries.
            string[] pinDetails = td.ST.S_WIREMAP.DoPinDetails();

            // The bitmap size does not depend on target. With target 0 the right header sits at x
            // = 355 and row 9 at y = 10 + 9 * 30 = 280.
            System.Drawing.Bitmap S_WiremapCntrl = new System.Drawing.Bitmap(400, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            S_WiremapCntrl.MakeTransparent();

            System.Drawing.Graphics dc = System.Drawing.Graphics.FromImage(S_WiremapCntrl);

            // For target 0: unit is 5, so ST_xDH = 15 and ST_xRH = 15 + 340 = 355.
            ST_xDH = 3 * unit;
            ST_xRH = ST_xDH + ST_thruLen;
            ST_ytop = ST_yoff;

            System.Drawing.Brush brush = System.Drawing.Brushes.Black;
            dc.DrawString(Utilities.TS.sDH, headerFont, brush, ST_xDH - 3.75f * unit, (float)ST_ytop);
            dc.DrawString(Utilities.TS.sRH, headerFont, brush, (float)ST_xRH, (float)ST_ytop);

            // Label text is drawn with its top at row * ST_ystp, which is ST_yoff above that row's
            // line, with one copy beside each header.
            for (int i = 0; i < 9; i++)
            {
                int labelY = (i + 1) * ST_ystp;
                dc.DrawString(pinName[i].ToString(), labelFont, brush, ST_xDH - 3.25f * unit, (float)labelY);
                dc.DrawString(pinName[i].ToString(), labelFont, brush, ST_xRH + 0.75f * unit, (float)labelY);
            }

            // For target 0 these give ST_xob = 35 and ST_xoe = 335, leaving 20-pixel end stubs at
            // each side.
            ST_xob = ST_xDH + ST_stubLen;
            ST_xoe = ST_xRH - ST_stubLen;

            for (int i = 0; i < 9; i++)
            {
                int pin = i + 1;
                string detail = pinDetails[i];

                // An 'e' draws a thin red dashed line across the whole row, from header to header.
                // Later drawing can paint over it.
                if (detail.Contains("e"))
                {
                    System.Drawing.Pen errorPen = new System.Drawing.Pen(System.Drawing.Color.Red, 1f);
                    errorPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    errorPen.DashPattern = new float[] { 4.5f, 3f };
                    dc.DrawLine(errorPen, ST_xDH, ST_ytop + pin * ST_ystp, ST_xRH, ST_ytop + pin * ST_ystp);
                }

                // An 'm' suppresses the row's end stubs, so nothing black or coloured is drawn for
                // that row in this loop.
                if (!detail.Contains("m"))
                    drawSTStubs(dc, pin, false, Utilities.WiremapOptions.STD);

                // The straight middle wire is drawn only for a 't' with none of m, o, s, v or c
                // present. Rows with those letters get their middle drawn by the crossing, short
                // and open code instead, or left empty.
                if (!detail.Contains("m") && !detail.Contains("o") && !detail.Contains("s") && !detail.Contains("v") && !detail.Contains("c") && detail.Contains("t"))
                    drawSTWire(dc, pin, Utilities.WiremapOptions.STD);

                if (detail.Contains("c"))
                {
                    // Only a detail with exactly one 'c' is handled, and the whole text after it
                    // must parse as an integer. For example, "c6" crosses this row to pinNo[6],
                    // which is row 4. A non-numeric remainder makes Convert.ToInt32 throw.
                    string[] parts = detail.Split('c');
                    if (parts.Length == 2)
                    {
                        int crossIndex = Convert.ToInt32(parts[1]);
                        drawSTCross(dc, pin, pinNo[crossIndex], Utilities.WiremapOptions.STD);
                    }
                }
            }

            // Rows 1-2, 3-4, 5-6 and 7-8 form the four pairs, and only the first row's string of
            // each pair is checked. A 'v' draws two crossings that swap the pair's rows end to
            // end.
            for (int pair = 0; pair < 4; pair++)
            {
                int pin1 = 2 * pair + 1;
                int pin2 = pin1 + 1;
                if (pinDetails[2 * pair].Contains("v"))
                {
                    drawSTCross(dc, pin1, pin2, Utilities.WiremapOptions.STD);
                    drawSTCross(dc, pin2, pin1, Utilities.WiremapOptions.STD);
                }
            }

            for (int pair = 0; pair < 4; pair++)
            {
                int pin1 = 2 * pair + 1;
                int pin2 = pin1 + 1;
                // As above, the second row's string never drives the short or open drawing for its
                // pair.
                string detail = pinDetails[2 * pair];
                float fraction = 1f;

                if (detail.Contains("s"))
                {
                    // Each part after an 's' is split on '%', and the integer after the first '%'
                    // becomes the fraction. When several parts appear, the last one wins. A part
                    // with no '%' makes valueParts[1] throw.
                    string[] segments = detail.Split('s');
                    for (int k = 1; k < segments.Length; k++)
                    {
                        string[] valueParts = segments[k].Split('%');
                        fraction = Convert.ToInt32(valueParts[1]) / 100f;
                    }
                    // The fault position is measured from the left header. For target 0 with 40%:
                    // 15 + 340 * 0.4 = 151.
                    int xPos = (int)(ST_xDH + ST_thruLen * fraction);
                    // The order of calls matters because later drawing covers earlier drawing. The
                    // first row's stub partly covers its dot, while the second dot is drawn last
                    // and stays whole.
                    dc.FillEllipse(System.Drawing.Brushes.Red, xPos - dotSize / 2f, ST_ytop + pin1 * ST_ystp - dotSize / 2f, dotSize, dotSize);
                    drawSTWireStub(dc, ST_xob, xPos, pin1, Utilities.WiremapOptions.STD);
                    drawSTShort(dc, xPos, pin1, pin2);
                    drawSTWireStub(dc, ST_xob, xPos, pin2, Utilities.WiremapOptions.STD);
                    dc.FillEllipse(System.Drawing.Brushes.Red, xPos - dotSize / 2f, ST_ytop + pin2 * ST_ystp - dotSize / 2f, dotSize, dotSize);
                }

                // An open draws each row of the pair only from ST_xob to the fault position,
                // leaving the rest of the middle empty. The 's' and 'o' branches are independent,
                // so one string can trigger both.
                if (detail.Contains("o"))
                {
                    string[] segments = detail.Split('o');
                    for (int k = 1; k < segments.Length; k++)
                    {
                        string[] valueParts = segments[k].Split('%');
                        fraction = Convert.ToInt32(valueParts[1]) / 100f;
                    }
                    int xPos = (int)(ST_xDH + ST_thruLen * fraction);
                    drawSTWireStub(dc, ST_xob, xPos, pin1, Utilities.WiremapOptions.STD);
                    drawSTWireStub(dc, ST_xob, xPos, pin2, Utilities.WiremapOptions.STD);
                }
            }

            return S_WiremapCntrl;
        }

        /// <summary>
        /// Uses the live test's wiremap when test.ST is set, otherwise parses the given data row
        /// into a new S_Wiremap. It returns null when test.ST is null and no row is given.
        /// </summary>
        public string[] GetPinDetails(TEST_DATA test, System.Data.DataRow WiremapRow = null)
        {
            if (test.ST != null)
                return test.ST.S_WIREMAP.DoPinDetails();

            if (WiremapRow == null)
                return null;

            S_Wiremap wiremap = new S_Wiremap();
            wiremap.ParseTestData(WiremapRow);
            return wiremap.DoPinDetails();
        }

        /// <summary>
        /// Same drawing as the TEST_DATA overload, but it takes the row strings directly and passes
        /// WireMapOptions to every helper, so wires can be coloured. drawSTShort and the error line
        /// stay red whatever the option.
        /// </summary>
        public System.Drawing.Bitmap drawSTWiremap(string[] PinDetails, int target, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            char[] pinName = { '1', '2', '3', '6', '4', '5', '7', '8', 'S' };
            int[] pinNo = { 0, 1, 2, 3, 5, 6, 4, 7, 8 };
            int unit;
            System.Drawing.Font labelFont, headerFont;
            float dotSize;

            switch (target)
            {
                case 0:
                    ST_thruLen = 340;
                    ST_stubLen = 20;
                    unit = 5;
                    ST_XsposStep = 20;
                    ST_yoff = 10;
                    ST_ystp = 30;
                    labelFont = new System.Drawing.Font("Arial", 12f);
                    headerFont = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
                    ST_pWidth = 5f;
                    dotSize = 10f;
                    break;
                case 1:
                    ST_thruLen = 170;
                    ST_stubLen = 10;
                    unit = 3;
                    ST_XsposStep = 10;
                    ST_yoff = 5;
                    ST_ystp = 14;
                    labelFont = new System.Drawing.Font("Arial", 7f);
                    headerFont = new System.Drawing.Font("Arial", 7f, System.Drawing.FontStyle.Bold);
                    ST_pWidth = 3f;
                    dotSize = 5f;
                    break;
                default:
                    ST_thruLen = 145;
                    ST_stubLen = 8;
                    unit = 3;
                    ST_XsposStep = 8;
                    ST_yoff = 5;
                    ST_ystp = 11;
                    labelFont = new System.Drawing.Font("Arial", 6f);
                    headerFont = new System.Drawing.Font("Arial", 6f, System.Drawing.FontStyle.Bold);
                    ST_pWidth = 3f;
                    dotSize = 5f;
                    break;
            }

            // A null array, which GetPinDetails can return, makes the first pinDetails[i] access
            // in the row loop throw.
            string[] pinDetails = PinDetails;

            System.Drawing.Bitmap S_WiremapCntrl = new System.Drawing.Bitmap(400, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            S_WiremapCntrl.MakeTransparent();

            System.Drawing.Graphics dc = System.Drawing.Graphics.FromImage(S_WiremapCntrl);

            ST_xDH = 3 * unit;
            ST_xRH = ST_xDH + ST_thruLen;
            ST_ytop = ST_yoff;

            System.Drawing.Brush brush = System.Drawing.Brushes.Black;
            dc.DrawString(Utilities.TS.sDH, headerFont, brush, ST_xDH - 3.75f * unit, (float)ST_ytop);
            dc.DrawString(Utilities.TS.sRH, headerFont, brush, (float)ST_xRH, (float)ST_ytop);

            for (int i = 0; i < 9; i++)
            {
                int labelY = (i + 1) * ST_ystp;
                dc.DrawString(pinName[i].ToString(), labelFont, brush, ST_xDH - 3.25f * unit, (float)labelY);
                dc.DrawString(pinName[i].ToString(), labelFont, brush, ST_xRH + 0.75f * unit, (float)labelY);
            }

            ST_xob = ST_xDH + ST_stubLen;
            ST_xoe = ST_xRH - ST_stubLen;

            for (int i = 0; i < 9; i++)
            {
                int pin = i + 1;
                string detail = pinDetails[i];

                if (detail.Contains("e"))
                {
                    System.Drawing.Pen errorPen = new System.Drawing.Pen(System.Drawing.Color.Red, 1f);
                    errorPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    errorPen.DashPattern = new float[] { 4.5f, 3f };
                    dc.DrawLine(errorPen, ST_xDH, ST_ytop + pin * ST_ystp, ST_xRH, ST_ytop + pin * ST_ystp);
                }

                // Unlike the other overload, the chosen colour scheme reaches stubs, wires and
                // crossings.
                if (!detail.Contains("m"))
                    drawSTStubs(dc, pin, false, WireMapOptions);

                if (!detail.Contains("m") && !detail.Contains("o") && !detail.Contains("s") && !detail.Contains("v") && !detail.Contains("c") && detail.Contains("t"))
                    drawSTWire(dc, pin, WireMapOptions);

                if (detail.Contains("c"))
                {
                    string[] parts = detail.Split('c');
                    if (parts.Length == 2)
                    {
                        int crossIndex = Convert.ToInt32(parts[1]);
                        drawSTCross(dc, pin, pinNo[crossIndex], WireMapOptions);
                    }
                }
            }

            // Reversal crossings use the first row's style and colour for each direction, since
            // drawSTCross takes both from its pin1 argument.
            for (int pair = 0; pair < 4; pair++)
            {
                int pin1 = 2 * pair + 1;
                int pin2 = pin1 + 1;
                if (pinDetails[2 * pair].Contains("v"))
                {
                    drawSTCross(dc, pin1, pin2, WireMapOptions);
                    drawSTCross(dc, pin2, pin1, WireMapOptions);
                }
            }

            for (int pair = 0; pair < 4; pair++)
            {
                int pin1 = 2 * pair + 1;
                int pin2 = pin1 + 1;
                string detail = pinDetails[2 * pair];
                float fraction = 1f;

                if (detail.Contains("s"))
                {
                    string[] segments = detail.Split('s');
                    for (int k = 1; k < segments.Length; k++)
                    {
                        string[] valueParts = segments[k].Split('%');
                        fraction = Convert.ToInt32(valueParts[1]) / 100f;
                    }
                    int xPos = (int)(ST_xDH + ST_thruLen * fraction);
                    dc.FillEllipse(System.Drawing.Brushes.Red, xPos - dotSize / 2f, ST_ytop + pin1 * ST_ystp - dotSize / 2f, dotSize, dotSize);
                    drawSTWireStub(dc, ST_xob, xPos, pin1, WireMapOptions);
                    drawSTShort(dc, xPos, pin1, pin2);
                    drawSTWireStub(dc, ST_xob, xPos, pin2, WireMapOptions);
                    dc.FillEllipse(System.Drawing.Brushes.Red, xPos - dotSize / 2f, ST_ytop + pin2 * ST_ystp - dotSize / 2f, dotSize, dotSize);
                }

                if (detail.Contains("o"))
                {
                    string[] segments = detail.Split('o');
                    for (int k = 1; k < segments.Length; k++)
                    {
                        string[] valueParts = segments[k].Split('%');
                        fraction = Convert.ToInt32(valueParts[1]) / 100f;
                    }
                    int xPos = (int)(ST_xDH + ST_thruLen * fraction);
                    drawSTWireStub(dc, ST_xob, xPos, pin1, WireMapOptions);
                    drawSTWireStub(dc, ST_xob, xPos, pin2, WireMapOptions);
                }
            }

            return S_WiremapCntrl;
        }

        /// <summary>
        /// Draws a row's full middle segment from ST_xob to ST_xoe, solid or striped according to
        /// IsSolid.
        /// </summary>
        private void drawSTWire(System.Drawing.Graphics dc, int pinNo, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            int y = ST_ytop + pinNo * ST_ystp;
            System.Drawing.Color[] colors = GetPinColor(WireMapOptions);

            // IsSolid and the colour table are both indexed by row, not by pin number, so row 4
            // (labelled '6') uses entry 4.
            if (IsSolid[pinNo])
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(colors[pinNo], ST_pWidth);
                dc.DrawLine(pen, ST_xob, y, ST_xoe, y);
            }
            else
            {
                // A striped wire is a dashed core one pixel narrower than a solid one, bordered by
                // two 1-pixel edge lines. GDI+ scales the dash pattern by pen width, so with
                // target 0 the core is 4 wide, dashes are 6 long with 12-pixel gaps, and the edges
                // sit at y - 2 and y + 2.
                System.Drawing.Pen pen = new System.Drawing.Pen(colors[pinNo], ST_pWidth - 1f);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                pen.DashPattern = new float[] { 1.5f, 3f };
                System.Drawing.Pen edgePen = new System.Drawing.Pen(colors[pinNo], 1f);
                dc.DrawLine(edgePen, (float)ST_xob, y - pen.Width / 2f, (float)ST_xoe, y - pen.Width / 2f);
                dc.DrawLine(pen, ST_xob, y, ST_xoe, y);
                dc.DrawLine(edgePen, (float)ST_xob, y + pen.Width / 2f, (float)ST_xoe, y + pen.Width / 2f);
            }
        }

        /// <summary>
        /// Draws the two end stubs of a row, from ST_xDH to the left end and from the right start
        /// to ST_xRH. The middle is left to the wire, crossing, short or open drawing.
        /// </summary>
        private void drawSTStubs(System.Drawing.Graphics dc, int pinNo, bool bLarge, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            int y = ST_ytop + pinNo * ST_ystp;
            int xLeftEnd = ST_xob;
            int xRightStart = ST_xoe;
            System.Drawing.Color[] colors = GetPinColor(WireMapOptions);

            // When bLarge is set, each stub reaches the bend points drawSTCross uses, 6 *
            // ST_XsposStep further in. Both calls here pass false.
            if (bLarge)
            {
                xLeftEnd = ST_xob + 6 * ST_XsposStep;
                xRightStart = ST_xoe - 6 * ST_XsposStep;
            }

            if (IsSolid[pinNo])
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(colors[pinNo], ST_pWidth);
                dc.DrawLine(pen, ST_xDH, y, xLeftEnd, y);
                dc.DrawLine(pen, xRightStart, y, ST_xRH, y);
            }
            else
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(colors[pinNo], ST_pWidth - 1f);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                pen.DashPattern = new float[] { 1.5f, 3f };
                System.Drawing.Pen edgePen = new System.Drawing.Pen(colors[pinNo], 1f);
                dc.DrawLine(edgePen, (float)ST_xDH, y - pen.Width / 2f, (float)xLeftEnd, y - pen.Width / 2f);
                dc.DrawLine(pen, ST_xDH, y, xLeftEnd, y);
                dc.DrawLine(edgePen, (float)ST_xDH, y + pen.Width / 2f, (float)xLeftEnd, y + pen.Width / 2f);
                dc.DrawLine(edgePen, (float)xRightStart, y - pen.Width / 2f, (float)ST_xRH, y - pen.Width / 2f);
                dc.DrawLine(pen, xRightStart, y, ST_xRH, y);
                dc.DrawLine(edgePen, (float)xRightStart, y + pen.Width / 2f, (float)ST_xRH, y + pen.Width / 2f);
            }
        }

        /// <summary>
        /// Draws one row from x1 to x2 in that row's style. The short and open drawing use it to
        /// stop a wire at the fault position.
        /// </summary>
        private void drawSTWireStub(System.Drawing.Graphics dc, int x1, int x2, int pinNo, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            int y = ST_ytop + pinNo * ST_ystp;
            System.Drawing.Color[] colors = GetPinColor(WireMapOptions);

            if (IsSolid[pinNo])
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(colors[pinNo], ST_pWidth);
                dc.DrawLine(pen, x1, y, x2, y);
            }
            else
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(colors[pinNo], ST_pWidth - 1f);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                pen.DashPattern = new float[] { 1.5f, 3f };
                System.Drawing.Pen edgePen = new System.Drawing.Pen(colors[pinNo], 1f);
                dc.DrawLine(edgePen, (float)x1, y - pen.Width / 2f, (float)x2, y - pen.Width / 2f);
                dc.DrawLine(pen, x1, y, x2, y);
                dc.DrawLine(edgePen, (float)x1, y + pen.Width / 2f, (float)x2, y + pen.Width / 2f);
            }
        }

        /// <summary>
        /// Draws a four-point polyline that leaves row pin1 at ST_xob, runs level to the first
        /// bend, slopes to row pin2 and runs level to ST_xoe. For target 0 the bends are at 35 +
        /// 120 = 155 and 335 - 120 = 215.
        /// </summary>
        private void drawSTCross(System.Drawing.Graphics dc, int pin1, int pin2, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            int xBend1 = ST_xob + 6 * ST_XsposStep;
            int y1 = ST_ytop + pin1 * ST_ystp;
            int xBend2 = ST_xoe - 6 * ST_XsposStep;
            int y2 = ST_ytop + pin2 * ST_ystp;

            System.Drawing.PointF[] points = new System.Drawing.PointF[4];
            points[0].X = (float)ST_xob;
            points[0].Y = (float)y1;
            points[1].X = (float)xBend1;
            points[1].Y = (float)y1;
            points[2].X = (float)xBend2;
            points[2].Y = (float)y2;
            points[3].X = (float)ST_xoe;
            points[3].Y = (float)y2;

            System.Drawing.Color[] colors = GetPinColor(WireMapOptions);

            // Colour and solid or striped style come only from pin1, so a crossing looks like the
            // conductor it starts from.
            if (IsSolid[pin1])
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(colors[pin1], ST_pWidth);
                dc.DrawLines(pen, points);
            }
            else
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(colors[pin1], ST_pWidth - 1f);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                pen.DashPattern = new float[] { 1.5f, 3f };
                System.Drawing.Pen edgePen = new System.Drawing.Pen(colors[pin1], 1f);
                dc.DrawLines(pen, points);

                // The striped edge lines reuse the same points shifted up, then down, by half the
                // core width. On the sloped segment the shift is vertical, not perpendicular.
                points[0].Y = points[1].Y = y1 - pen.Width / 2f;
                points[2].Y = points[3].Y = y2 - pen.Width / 2f;
                dc.DrawLines(edgePen, points);

                points[0].Y = points[1].Y = y1 + pen.Width / 2f;
                points[2].Y = points[3].Y = y2 + pen.Width / 2f;
                dc.DrawLines(edgePen, points);
            }
        }

        /// <summary>
        /// Joins two rows with a red vertical line at x, 2 pixels narrower than a wire: 3 for
        /// target 0 and 1 for the other presets.
        /// </summary>
        private void drawSTShort(System.Drawing.Graphics dc, int x, int pin1, int pin2)
        {
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red, ST_pWidth - 2f);
            dc.DrawLine(pen, x, ST_ytop + pin1 * ST_ystp, x, ST_ytop + pin2 * ST_ystp);
        }

        /// <summary>
        /// Uses the global Utilities.wmpOptions rather than a caller's choice, and returns the
        /// shared array that GetPinColor fills.
        /// </summary>
        public System.Drawing.Color[] PinColor
        {
            get { return GetPinColor(Utilities.wmpOptions); }
        }

        /// <summary>
        /// Rows 2, 4, 5, 8 and 9 are solid, and rows 1, 3, 6 and 7 are striped. Entry 0 is never
        /// set and stays false.
        /// </summary>
        public bool[] IsSolid
        {
            get
            {
                isSolid[1] = false;
                isSolid[2] = true;
                isSolid[3] = false;
                isSolid[4] = true;
                isSolid[5] = true;
                isSolid[6] = false;
                isSolid[7] = false;
                isSolid[8] = true;
                isSolid[9] = true;
                return isSolid;
            }
        }

        /// <summary>
        /// Fills entries 1 to 9 for the scheme. In every listed scheme rows of a pair share a
        /// colour and row 9 is black, while STD makes all rows black.
        /// </summary>
        public System.Drawing.Color[] GetPinColor(Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            // An option that matches no case leaves the array as the last call set it, or at
            // default Color values if nothing has set it yet.
            switch (WireMapOptions)
            {
                case Utilities.WiremapOptions.STD:
                    pinColor[1] = System.Drawing.Color.Black;
                    pinColor[2] = System.Drawing.Color.Black;
                    pinColor[3] = System.Drawing.Color.Black;
                    pinColor[4] = System.Drawing.Color.Black;
                    pinColor[5] = System.Drawing.Color.Black;
                    pinColor[6] = System.Drawing.Color.Black;
                    pinColor[7] = System.Drawing.Color.Black;
                    pinColor[8] = System.Drawing.Color.Black;
                    pinColor[9] = System.Drawing.Color.Black;
                    break;
                case Utilities.WiremapOptions.A568:
                    pinColor[1] = System.Drawing.Color.Green;
                    pinColor[2] = System.Drawing.Color.Green;
                    pinColor[3] = System.Drawing.Color.Orange;
                    pinColor[4] = System.Drawing.Color.Orange;
                    pinColor[5] = System.Drawing.Color.Blue;
                    pinColor[6] = System.Drawing.Color.Blue;
                    pinColor[7] = System.Drawing.Color.Brown;
                    pinColor[8] = System.Drawing.Color.Brown;
                    pinColor[9] = System.Drawing.Color.Black;
                    break;
                case Utilities.WiremapOptions.B568:
                    pinColor[1] = System.Drawing.Color.Orange;
                    pinColor[2] = System.Drawing.Color.Orange;
                    pinColor[3] = System.Drawing.Color.Green;
                    pinColor[4] = System.Drawing.Color.Green;
                    pinColor[5] = System.Drawing.Color.Blue;
                    pinColor[6] = System.Drawing.Color.Blue;
                    pinColor[7] = System.Drawing.Color.Brown;
                    pinColor[8] = System.Drawing.Color.Brown;
                    pinColor[9] = System.Drawing.Color.Black;
                    break;
                case Utilities.WiremapOptions.TERA:
                    pinColor[1] = System.Drawing.Color.Blue;
                    pinColor[2] = System.Drawing.Color.Blue;
                    pinColor[3] = System.Drawing.Color.Orange;
                    pinColor[4] = System.Drawing.Color.Orange;
                    pinColor[5] = System.Drawing.Color.Brown;
                    pinColor[6] = System.Drawing.Color.Brown;
                    pinColor[7] = System.Drawing.Color.Green;
                    pinColor[8] = System.Drawing.Color.Green;
                    pinColor[9] = System.Drawing.Color.Black;
                    break;
            }
            // The same instance is returned each time, so an array obtained earlier changes when
            // another scheme is requested.
            return pinColor;
        }
    }
}

/*
 * Draws cable-test measurement curves from a project database and exports them as PNG images
 * through ZedGraph. ParseGraphData reads the TPGraph blob rows for one test and subtest into a
 * ChartData holder: one limit row plus curves indexed by head (0 or 1) and pair. GetCharts and
 * GetChartImage turn that holder into two panes, one per head, with an optional limit curve and
 * one curve per selected pair. GetChartImage can draw onto the controls that GetCharts returns, so
 * one test's curves can be overlaid on another's. GetChartByTestTypeName chooses which subtests to
 * combine from a test-type name, after ChartDataExists checks a bit vector. GetTDRChartImage draws
 * a single length-versus-impedance plot.
 */
using System;

using System.IO;
using System.Linq;

using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

using ZedGraph;
using System.Data.SqlServerCe;
using System.Data;
using System.Windows.Forms;




namespace LANTATOR
{
    /// <summary>
    /// Keeps no state between calls except the constant nefe. The graph-building methods subscribe
    /// this instance's XScaleFormatEvent to the panes they configure.
    /// </summary>
    public class ChartDataSourceHelper
    {
        #region variables
        /// <summary>
        /// Starts at 2, and nothing in this class writes it. NeFe==2 in ParseGraphData is therefore
        /// true on every call.
        /// </summary>
        private byte nefe = 2;
        private byte NeFe
        {
            get { return nefe; }
            set { nefe = value; }
        }
        
        #endregion

        #region Public methods
        /// <summary>
        /// Returns a ChartData filled from every TPGraph row whose ParentID and SubTestType match
        /// the arguments. The row whose pair number equals maxPairs becomes the limit line; every
        /// other row becomes GraphData[head][pair]. Values are raw tenths, and the callers divide
        /// them by 10. The method returns null if the query, the reading or a blob copy throws. It
        /// returns a ChartData with nothing filled in if no row matches.
        /// </summary>
        public ChartData ParseGraphData(LRSProject Project, int TestID, int TestType, int StopFreqIndex, int maxPairs,bool IsTD=false)
        {
            byte[] temp = new byte[4];
            // Scratch space for one row's blob, sized by whether time-domain data is expected.
            // Each row overwrites it from offset 0.
            byte[] rawbuffer = new byte[IsTD ? 4800 :3100];

            byte Te = new byte();
            byte Pair = new byte();
            long bytesRead = new long();

            // TestID and TestType are ints, so the query text is built by concatenation. The join
            // keeps only graph rows whose parent Test row has this ID.
            string sQuery = "SELECT TPGraph.* from TPGraph INNER JOIN Test ON TPGraph.ParentID=Test.ID WHERE Test.ID=" + TestID + " AND TPGraph.SubTestType=" + TestType;
            // The ChartData is sized for StopFreqIndex points per curve and maxPairs pairs.
            // Callers index LimitData and GraphData up to StopFreqIndex-1.
            ChartData chartData = new ChartData(StopFreqIndex, maxPairs, NeFe==2);
            SqlCeDataReader SDRReader = Project.GetDataReader(sQuery);

            try
            {
                while (SDRReader.Read())
                {
                    // The columns are read by position: 0 is the parent ID, 1 is the subtest type,
                    // 2 is the head, 3 is the pair and 4 is the blob. A row with any other field
                    // count is skipped.
                    if (SDRReader.FieldCount == 5)
                    {
                        // Checks again in code that the row belongs to the requested test and
                        // subtest, so only matching rows ever reach the buffer.
                        if (SDRReader.GetInt32(0) == TestID && SDRReader.GetInt32(1) == TestType)
                        {
                            Te = SDRReader.GetByte(2);
                            Pair = SDRReader.GetByte(3);

                            // Copies two bytes per point. For example, StopFreqIndex 3 copies 6
                            // bytes. If StopFreqIndex*2 exceeds the buffer, the copy throws, the
                            // outer catch runs and the method returns null.
                            bytesRead = SDRReader.GetBytes(4, 0, rawbuffer, 0, StopFreqIndex * 2);

                            // A failure while decoding one row is swallowed here. That row's
                            // remaining points are lost, and the reader moves on to the next row.
                            try
                            {
                                int iRawbuffIndex = 0;
                                // Point Index comes from bytes 2*Index and 2*Index+1, read by
                                // BitConverter in the machine's byte order. On a little-endian
                                // machine the bytes 0x2C, 0x01 give 300, which the chart code
                                // later shows as -30.0 dB.
                                for (int Index = 0; Index < StopFreqIndex; Index++)
                                {
                                    temp[0] = rawbuffer[iRawbuffIndex++];
                                    temp[1] = rawbuffer[iRawbuffIndex++];

                                    // The pair number doubles as a row kind. Pair equal to
                                    // maxPairs marks the limit row, so a pair count of 4 means
                                    // pairs 0 to 3 are curves and pair 4 is the limit.
                                    if (Pair == maxPairs)
                                        chartData.LimitData[Index] = BitConverter.ToInt16(temp, 0);
                                    else
                                        chartData.GraphData[Te][Pair][Index] = BitConverter.ToInt16(temp, 0);
                                }
                            }
                            catch { }
                        }
                    }
                }

                // The reader is closed and disposed on both the success path and the failure path.
                // The database connection behind it is therefore released either way.
                if (!SDRReader.IsClosed)
                    SDRReader.Close();

                SDRReader.Dispose();

                return chartData;
            }
            catch
            {
                if (!SDRReader.IsClosed)
                    SDRReader.Close();

                SDRReader.Dispose();

                // A null result reaches callers that immediately read chartData.Graphs. In
                // GetChartImage and GetCharts that throws inside their try, so they also return
                // null.
                return null;
            }
        }

        /// <summary>
        /// Builds two panes: pane 1 from GraphData[0], titled "Display Head", and pane 2 from
        /// GraphData[1], titled "Remote Head". It renders each pane to a PNG, and returns the two
        /// byte arrays in that order. When Charts is passed, their existing curves stay in the
        /// panes and the new curves are drawn on top. Both controls, including passed-in ones, are
        /// disposed before returning. Any exception is written to the console and yields null.
        /// </summary>
        public byte[][] GetChartImage(LRSProject Project, int TestID, int TestType, int StartFreqIndex, int StopFreqIndex, int maxPairs, ChartType ChartType,
                                      ZedGraphControl[] Charts = null, int[] ValidPairsIDs = null, bool ShowAxisTitles = true, bool IncludeLimit = true, bool IsTD=false,double NVP=0,UnitType unitType=UnitType.Meters)
        {
            try
            {
                // Time-domain points always start at index 0, whatever start frequency the caller
                // passed.
                StartFreqIndex = IsTD ? 0 : StartFreqIndex;
                // For time-domain data, StopFreqIndex is the point count from the caller, not a
                // frequency index.
                ChartData chartData = ParseGraphData(Project, TestID, TestType, StopFreqIndex, maxPairs,IsTD);
                if (!chartData.Graphs)
                    return null;

                byte[][] imageBytes = new byte[2][];
                short[] lblData = new short[Convert.ToInt32(StopFreqIndex)];

                lblData = chartData.LimitData;

                ZedGraphControl zGraphCtrl1;

                // Reusing the caller's controls is how one test's curves are overlaid on
                // another's. Charts must then hold at least two elements.
                if (Charts != null)
                    zGraphCtrl1 = Charts[0];
                else
                    zGraphCtrl1 = new ZedGraphControl();

                zGraphCtrl1.Size = new Size(250, 150);

                GraphPane graphPane1 = zGraphCtrl1.GraphPane;

                // Removing the handler before adding it keeps this instance subscribed at most
                // once when a control is reused. The handler negates the label values, so stored
                // negative dB values read as positive.
                graphPane1.YAxis.ScaleFormatEvent -= new Axis.ScaleFormatHandler(XScaleFormatEvent);
                graphPane1.YAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(XScaleFormatEvent);

                graphPane1.Title.IsVisible = true;
                graphPane1.Title.Text = "Display Head";

                graphPane1.Title.FontSpec.IsBold = true;
                graphPane1.Title.FontSpec.IsBold = true;
                graphPane1.XAxis.Scale.FontSpec.IsBold = true;
                graphPane1.YAxis.Scale.FontSpec.FontColor = System.Drawing.Color.DarkBlue;
                graphPane1.Title.FontSpec.Size = 22;
                graphPane1.Border.IsVisible = false;

                graphPane1.XAxis.Scale.FontSpec.FontColor = System.Drawing.Color.DarkBlue;
                graphPane1.YAxis.Scale.FontSpec.FontColor = System.Drawing.Color.DarkBlue;

                graphPane1.XAxis.Scale.FontSpec.Size = 25;
                graphPane1.YAxis.Scale.FontSpec.Size = 25;

                
                
                graphPane1.XAxis.Title.IsVisible = ShowAxisTitles;
                graphPane1.YAxis.Title.IsVisible = ShowAxisTitles;

                graphPane1.XAxis.Title.Text = IsTD ? Utilities.TS.Distance + " (" + (unitType == UnitType.Meters ? Utilities.TS.meters : Utilities.TS.feet) + ") ": Utilities.TS.sMHz;
                graphPane1.YAxis.Title.Text = Utilities.TS.sdB;

                graphPane1.XAxis.Title.FontSpec.IsBold = true;
                graphPane1.YAxis.Title.FontSpec.IsBold = true;

                graphPane1.XAxis.Title.FontSpec.FontColor = System.Drawing.Color.DarkBlue;
                graphPane1.YAxis.Title.FontSpec.FontColor = System.Drawing.Color.DarkBlue;

                graphPane1.XAxis.Title.FontSpec.Size = 22;
                graphPane1.YAxis.Title.FontSpec.Size = 22;

                // Time-domain plots hide the Y axis entirely and show only the distance axis.
                graphPane1.YAxis.IsVisible = !IsTD;

                // Log scaling is only switched on, never off. A reused control that was already
                // logarithmic stays that way.
                if (ChartType == ChartType.Logarithmic)
                    graphPane1.XAxis.Type = AxisType.Log;

                graphPane1.IsPenWidthScaled = true;
                graphPane1.IsFontsScaled = true;
                // The head title set above is hidden here, so the exported image carries no title.
                graphPane1.Title.IsVisible = false;

                ZedGraphControl zGraphCtrl2;

                if (Charts != null)
                    zGraphCtrl2 = Charts[1];
                else
                    zGraphCtrl2 = new ZedGraphControl();

                zGraphCtrl2.Size = new Size(250, 150);

                GraphPane graphPane2 = zGraphCtrl2.GraphPane;

                graphPane2.YAxis.ScaleFormatEvent -= new Axis.ScaleFormatHandler(XScaleFormatEvent);
                graphPane2.YAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(XScaleFormatEvent); 

                graphPane2.Title.IsVisible = true;
                graphPane2.Title.Text = "Remote Head";

                graphPane2.Title.FontSpec.IsBold = true;
                graphPane2.Title.FontSpec.IsBold = true;
                graphPane2.XAxis.Scale.FontSpec.IsBold = true;
                graphPane2.YAxis.Scale.FontSpec.FontColor = System.Drawing.Color.DarkBlue;
                graphPane2.Title.FontSpec.Size = 22;
                graphPane2.XAxis.Scale.FontSpec.IsBold = true;
                graphPane2.YAxis.Scale.FontSpec.IsBold = true;
                graphPane2.Border.IsVisible = false;

                graphPane2.XAxis.Scale.FontSpec.FontColor = System.Drawing.Color.DarkBlue;
                graphPane2.YAxis.Scale.FontSpec.FontColor = System.Drawing.Color.DarkBlue;

                graphPane2.XAxis.Scale.FontSpec.Size = 25;
                graphPane2.YAxis.Scale.FontSpec.Size = 25;

                graphPane2.YAxis.Scale.FontSpec.Size = 25;

                graphPane2.XAxis.Title.IsVisible = ShowAxisTitles;
                graphPane2.YAxis.Title.IsVisible = ShowAxisTitles;

                graphPane2.XAxis.Title.Text = IsTD ? Utilities.TS.Distance + " (" + (unitType==UnitType.Meters ?Utilities.TS.meters:Utilities.TS.feet)+ ") " : Utilities.TS.sMHz;
                graphPane2.YAxis.Title.Text = Utilities.TS.sdB;

                graphPane2.XAxis.Title.FontSpec.IsBold = true;
                graphPane2.YAxis.Title.FontSpec.IsBold = true;

                graphPane2.XAxis.Title.FontSpec.FontColor = System.Drawing.Color.DarkBlue;
                graphPane2.YAxis.Title.FontSpec.FontColor = System.Drawing.Color.DarkBlue;

                if (ChartType == ChartType.Logarithmic)
                    graphPane2.XAxis.Type = AxisType.Log;

                graphPane2.XAxis.Title.FontSpec.Size = 22;
                graphPane2.YAxis.Title.FontSpec.Size = 22;
                graphPane2.IsPenWidthScaled = true;
                graphPane2.IsFontsScaled = true;
                graphPane2.Title.IsVisible = false;

                graphPane2.YAxis.IsVisible = !IsTD;

                // One slot per point in [StartFreqIndex, StopFreqIndex). For example, 10 to 20
                // gives 10 points, with i running from 0 to 9 while Index runs from 10 to 19.
                double[] x = new Double[StopFreqIndex - StartFreqIndex];
                double[] y = new double[StopFreqIndex - StartFreqIndex];

                int i = 0;

                // The extrema start at 0, so the X maximum can never fall below 0 and the Y
                // minimum can never rise above 0. Data from -3 to -40 gives a minimum of -40. Data
                // that is all positive leaves the minimum at 0.
                double MaxX1 = 0, MinY1 = 0, MaxX2 = 0, MinY2 = 0;

                // The limit curve's X maximum and Y minimum seed both panes' extrema. Each head's
                // pair curves can only widen those bounds.
                if (IncludeLimit)
                {
                    for (int Index = Convert.ToInt32(StartFreqIndex); Index < Convert.ToInt32(StopFreqIndex); Index++)
                    {
                        x[i] = (double)Utilities.indexToFreq((UInt16)Index);
                        // Stored tenths are negated and scaled. A stored 300 becomes -30.0, and
                        // XScaleFormatEvent labels its tick as 30.
                        y[i] = -1 * ((float)chartData.LimitData[Index]) / 10.0f;

                        i++;
                    }

                    MaxX1 = x.Max();
                    MinY1 = y.Min();

                    MaxX2 = x.Max();
                    MinY2 = y.Min();

                    PointPairList list = new PointPairList(x, y);
                    LineItem myCurve = new LineItem("Sine Wave", list, Utilities.seriesColor[0],SymbolType.Plus);
                    myCurve.Line.IsOptimizedDraw = true;
                    myCurve.Label.IsVisible = false;
                    graphPane1.CurveList.Add(myCurve);
                    // The same LineItem object is added to both panes, so the limit line is drawn
                    // identically on each head's chart.
                    graphPane2.CurveList.Add(myCurve);
                }

                int iA = graphPane1.CurveList.Count();
                int iB = graphPane2.CurveList.Count();

                short[][] GraphData = new short[maxPairs][];
                for (int p = 0; p < maxPairs; p++)
                    GraphData[p] = new short[Convert.ToInt32(StopFreqIndex)];

                int col = 0;
                // A while loop with an explicit ++col on both paths. The skip path must advance
                // col itself, or the loop would never end.
                while (col < maxPairs)
                {
                    // With null, every pair from 0 to maxPairs-1 is drawn. Otherwise only pair
                    // numbers listed in ValidPairsIDs are drawn, and listed numbers at or above
                    // maxPairs are never reached.
                    if (ValidPairsIDs != null)
                    {
                        if (!ValidPairsIDs.Contains(col))
                        {
                            ++col;
                            continue;
                        }
                    }

                    x = new Double[StopFreqIndex - StartFreqIndex];
                    y = new double[StopFreqIndex - StartFreqIndex];

                    GraphData = chartData.GraphData[0];

                    i = 0;
                    for (int Index = Convert.ToInt32(StartFreqIndex); Index < Convert.ToInt32(StopFreqIndex); Index++)
                    {
                        // Frequency-domain points map the index to a frequency and negate the
                        // value. Time-domain points map the index through the NVP-based
                        // time-to-meters conversion, rounded to 2 decimals.
                        if (!IsTD)
                        {
                            x[i] = (double)Utilities.indexToFreq((UInt16)Index);
                            y[i] = -1 * ((float)chartData.GraphData[0][col][Index]) / 10.0f;
                        }
                        else
                        {double temp=Math.Round(Convert.ToDouble(MathHelper.Length.TimeToMeters(Index,Convert.ToDecimal(NVP))),2);
                            // Rounding happens in meters, before the feet conversion. The feet
                            // value can therefore carry more than 2 decimals.
                            x[i] = unitType==UnitType.Meters ?temp : MathHelper.Length.MetersToFeet(temp);
                            // Time-domain values are not negated, so positive data stays positive.
                            // The Y minimum then stays at 0 unless some value is negative.
                            y[i] = (float)chartData.GraphData[0][col][Index] / 10.0f;
                        }

                        i++;
                    }

                    double newMaxX1 = x.Max();
                    double newMinY1 = y.Min();

                    // Only the maximum X and minimum Y are tracked. The other two axis ends are
                    // left for AxisChange to choose.
                    MaxX1 = newMaxX1 > MaxX1 ? newMaxX1 : MaxX1;
                    MinY1 = newMinY1 < MinY1 ? newMinY1 : MinY1;

                    PointPairList list = new PointPairList(x, y);
                    // Colour 0 belongs to the limit line, so pair col uses colour col+1.
                    // Utilities.seriesColor must have at least maxPairs+1 entries.
                    LineItem myCurve = new LineItem("Sine Wave", list, Utilities.seriesColor[col + 1], SymbolType.Plus);
                    myCurve.Line.IsOptimizedDraw = true;
                    myCurve.Label.IsVisible = false;
                    graphPane1.CurveList.Add(myCurve);

                    x = new Double[StopFreqIndex - StartFreqIndex];
                    y = new double[StopFreqIndex - StartFreqIndex];

                    // Repeats the same pass for head 1, feeding pane 2 and its own extrema, so the
                    // two heads can end up with different axis bounds.
                    GraphData = chartData.GraphData[1];

                    i = 0;
                    for (int Index = Convert.ToInt32(StartFreqIndex); Index < Convert.ToInt32(StopFreqIndex); Index++)
                    {
                        if (!IsTD)
                        { 
                        x[i] = (double)Utilities.indexToFreq((UInt16)Index);
                        y[i] = -1 * ((float)chartData.GraphData[1][col][Index]) / 10.0f;
                        }
                        else
                        {double temp=Math.Round(Convert.ToDouble(MathHelper.Length.TimeToMeters(Index,Convert.ToDecimal(NVP))),2);
                            x[i] = unitType==UnitType.Meters ?temp : MathHelper.Length.MetersToFeet(temp);
                            y[i] = (float)chartData.GraphData[1][col][Index] / 10.0f;
                        }
                        i++;
                    }

                    double newMaxX2 = x.Max();
                    double newMinY2 = y.Min();

                    MaxX2 = newMaxX2 > MaxX2 ? newMaxX2 : MaxX2;
                    MinY2 = newMinY2 < MinY2 ? newMinY2 : MinY2;

                    list = new PointPairList(x, y);
                    myCurve = new LineItem("Sine Wave", list, Utilities.seriesColor[col + 1], SymbolType.Plus);
                    myCurve.Line.IsOptimizedDraw = true;
                    myCurve.Label.IsVisible = false;
                    graphPane2.CurveList.Add(myCurve);

                    ++col;
                }

                // The computed bounds are applied before AxisChange. AxisChange then recalculates
                // the ranges that are not fixed and lays out the pane.
                graphPane1.XAxis.Scale.Max = MaxX1;
                graphPane1.YAxis.Scale.Min = MinY1;

                zGraphCtrl1.AxisChange();
                zGraphCtrl1.Refresh();

                graphPane2.XAxis.Scale.Max = MaxX2;
                graphPane2.YAxis.Scale.Min = MinY2;

                zGraphCtrl2.AxisChange();
                zGraphCtrl2.Refresh();

                MemoryStream graphStream1 = new MemoryStream();
                MemoryStream graphStream2 = new MemoryStream();

                // Each control's current image is encoded as a PNG into its own stream, and the
                // stream's bytes become the returned array.
                zGraphCtrl1.GetImage().Save(graphStream1, ImageFormat.Png);
                zGraphCtrl2.GetImage().Save(graphStream2, ImageFormat.Png);

                imageBytes[0] = graphStream1.ToArray();
                // A control that came from the caller through Charts is also disposed here.
                zGraphCtrl1.Dispose();

                imageBytes[1] = graphStream2.ToArray();
                zGraphCtrl2.Dispose();

                return imageBytes;
            }
            catch (Exception exc) { Console.WriteLine("GetChartImage->"+exc.Message); return null; }
        }

        /// <summary>
        /// Used as the Y-axis label formatter. It returns the negated value, so a tick at -30 is
        /// printed as "30" and a tick at 0 as "0".
        /// </summary>
        public string XScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            return (val * -1).ToString();
        }
        
        /// <summary>
        /// Builds the same two head panes as GetChartImage, but always on new controls. It returns
        /// those controls undisposed, so that a later GetChartImage call can draw more curves on
        /// them. The caller owns and must dispose them. Any exception, including a null ChartData,
        /// returns null.
        /// </summary>
        public ZedGraphControl[] GetCharts(LRSProject Project, int TestID, int TestType, int StartFreqIndex, int StopFreqIndex, int maxPairs, ChartType ChartType,
                              int[] ValidPairsIDs = null, bool ShowAxisTitles = true, bool IncludeLimit = true, bool IsTD = false)
        {
            try
            {
                StartFreqIndex = IsTD ? 0 : StartFreqIndex;
                // Makes the stop index inclusive. Start 10 and stop 20 become a range of 10 to 21,
                // which gives 11 points, 10 through 20.
                StopFreqIndex=++StopFreqIndex;
                // ParseGraphData is called with IsTD false here, so the blob buffer is the
                // frequency-domain size whatever the IsTD argument says.
                ChartData chartData = ParseGraphData(Project, TestID, TestType, StopFreqIndex, maxPairs, false);
                if (!chartData.Graphs)
                    return null;

                
                // Slot 0 receives the head-0 control and slot 1 the head-1 control, matching the
                // pane order GetChartImage expects.
                ZedGraphControl[] zClones = new ZedGraphControl[2];
                
                
                short[] lblData = new short[Convert.ToInt32(StopFreqIndex)];
                lblData = chartData.LimitData;


                ZedGraphControl zGraphCtrl1 = new ZedGraphControl();
                zGraphCtrl1.Size = new Size(250, 150);

                GraphPane graphPane1 = zGraphCtrl1.GraphPane;

                graphPane1.YAxis.ScaleFormatEvent -= new Axis.ScaleFormatHandler(XScaleFormatEvent);
                graphPane1.YAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(XScaleFormatEvent); 

                graphPane1.XAxis.Scale.FontSpec.IsBold = true;
                graphPane1.YAxis.Scale.FontSpec.IsBold = true;
                graphPane1.XAxis.Scale.FontSpec.FontColor = System.Drawing.Color.DarkBlue;
                graphPane1.YAxis.Scale.FontSpec.FontColor = System.Drawing.Color.DarkBlue;

                graphPane1.XAxis.Scale.FontSpec.Size = 25;
                graphPane1.YAxis.Scale.FontSpec.Size = 25;

                graphPane1.XAxis.Title.IsVisible = ShowAxisTitles;
                graphPane1.YAxis.Title.IsVisible = ShowAxisTitles;

                // In this method the distance unit in the axis title is always meters.
                // GetChartImage chooses between meters and feet.
                graphPane1.XAxis.Title.Text = IsTD ? Utilities.TS.Distance + " (" + Utilities.TS.meters + ") " : Utilities.TS.sMHz;
                graphPane1.YAxis.Title.Text = Utilities.TS.sdB;

                graphPane1.XAxis.Title.FontSpec.IsBold = true;
                graphPane1.YAxis.Title.FontSpec.IsBold = true;

                graphPane1.XAxis.Title.FontSpec.FontColor = System.Drawing.Color.DarkBlue;
                graphPane1.YAxis.Title.FontSpec.FontColor = System.Drawing.Color.DarkBlue;

                graphPane1.XAxis.Title.FontSpec.Size = 22;
                graphPane1.YAxis.Title.FontSpec.Size = 22;

                graphPane1.YAxis.IsVisible = !IsTD;

                if (ChartType == ChartType.Logarithmic)
                    graphPane1.XAxis.Type = AxisType.Log;

                graphPane1.IsPenWidthScaled = true;
                graphPane1.IsFontsScaled = true;
                graphPane1.Title.IsVisible = false;

                ZedGraphControl zGraphCtrl2 = new ZedGraphControl();
                zGraphCtrl2.Size = new Size(250, 150);

                GraphPane graphPane2 = zGraphCtrl2.GraphPane;
                graphPane2.YAxis.ScaleFormatEvent -= new Axis.ScaleFormatHandler(XScaleFormatEvent);
                graphPane2.YAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(XScaleFormatEvent); 
                
                graphPane2.XAxis.Scale.FontSpec.IsBold = true;
                graphPane2.YAxis.Scale.FontSpec.IsBold = true;
                graphPane2.XAxis.Scale.FontSpec.FontColor = System.Drawing.Color.DarkBlue;
                graphPane2.YAxis.Scale.FontSpec.FontColor = System.Drawing.Color.DarkBlue;

                graphPane2.XAxis.Scale.FontSpec.Size = 25;
                graphPane2.YAxis.Scale.FontSpec.Size = 25;

                graphPane2.XAxis.Title.IsVisible = ShowAxisTitles;
                graphPane2.YAxis.Title.IsVisible = ShowAxisTitles;

                graphPane2.XAxis.Title.Text = IsTD ? Utilities.TS.Distance + " (" + Utilities.TS.meters + ") " : Utilities.TS.sMHz;
                graphPane2.YAxis.Title.Text = Utilities.TS.sdB;

                graphPane2.XAxis.Title.FontSpec.IsBold = true;
                graphPane2.YAxis.Title.FontSpec.IsBold = true;

                graphPane2.XAxis.Title.FontSpec.FontColor = System.Drawing.Color.DarkBlue;
                graphPane2.YAxis.Title.FontSpec.FontColor = System.Drawing.Color.DarkBlue;

                if (ChartType == ChartType.Logarithmic)
                    graphPane2.XAxis.Type = AxisType.Log;

                graphPane2.XAxis.Title.FontSpec.Size = 22;
                graphPane2.YAxis.Title.FontSpec.Size = 22;
                graphPane2.IsPenWidthScaled = true;
                graphPane2.IsFontsScaled = true;
                graphPane2.Title.IsVisible = false;

                graphPane2.YAxis.IsVisible = !IsTD;

                // x and y are allocated once and refilled in place for the limit, every pair and
                // both heads. Each PointPairList is built from the arrays as they stand at that
                // moment.
                double[] x = new Double[StopFreqIndex - StartFreqIndex];
                double[] y = new double[StopFreqIndex - StartFreqIndex];

                int i = 0;

                double MaxX1 = 0, MinY1 = 0, MaxX2 = 0, MinY2 = 0;

                if (IncludeLimit)
                {
                    for (int Index = Convert.ToInt32(StartFreqIndex); Index < Convert.ToInt32(StopFreqIndex); Index++)
                    {
                        x[i] = (double)Utilities.indexToFreq((UInt16)Index);
                        y[i] = -1*((float)chartData.LimitData[Index]) / 10.0f;

                        i++;
                    }

                    MaxX1 = x.Max();
                    MinY1 = y.Min();

                    MaxX2 = x.Max();
                    MinY2 = y.Min();

                    PointPairList list = new PointPairList(x, y);
                    LineItem myCurve = new LineItem("Sine Wave", list, Utilities.seriesColor[0], SymbolType.Plus);
                    myCurve.Line.IsOptimizedDraw = true;
                    myCurve.Label.IsVisible = false;
                    graphPane1.CurveList.Add(myCurve);
                    graphPane2.CurveList.Add(myCurve);
                }

                short[][] GraphData = new short[maxPairs][];
                for (int p = 0; p < maxPairs; p++)
                    GraphData[p] = new short[Convert.ToInt32(StopFreqIndex)];

                int col = 0;
                while (col < maxPairs)
                {
                    if (ValidPairsIDs != null)
                    {
                        if (!ValidPairsIDs.Contains(col))
                        {
                            ++col;
                            continue;
                        }
                    }
                    
                    GraphData = chartData.GraphData[0];

                    i = 0;
                    for (int Index = Convert.ToInt32(StartFreqIndex); Index < Convert.ToInt32(StopFreqIndex); Index++)
                    {
                        if (!IsTD)
                        {
                            x[i] = (double)Utilities.indexToFreq((UInt16)Index);
                            y[i] = -1 * ((float)chartData.GraphData[0][col][Index]) / 10.0f;
                        }
                        else
                        {
                            // In time-domain mode the X value here is the raw point index, not a
                            // converted distance.
                            x[i] = (double)Index;
                            y[i] = (float)chartData.GraphData[0][col][Index] / 10.0f;
                        }

                        i++;
                    }

                    double newMaxX1 = x.Max();
                    double newMinY1 = y.Min();

                    MaxX1 = newMaxX1 > MaxX1 ? newMaxX1 : MaxX1;
                    MinY1 = newMinY1 < MinY1 ? newMinY1 : MinY1;

                    PointPairList list = new PointPairList(x, y);
                    LineItem myCurve = new LineItem("Sine Wave", list, Utilities.seriesColor[col + 1], SymbolType.Plus);
                    myCurve.Line.IsOptimizedDraw = true;
                    myCurve.Label.IsVisible = false;
                    graphPane1.CurveList.Add(myCurve);

                   
                    GraphData = chartData.GraphData[1];

                    i = 0;
                    for (int Index = Convert.ToInt32(StartFreqIndex); Index < Convert.ToInt32(StopFreqIndex); Index++)
                    {
                        if (!IsTD)
                        {
                            x[i] = (double)Utilities.indexToFreq((UInt16)Index);
                            y[i] = -1 * ((float)chartData.GraphData[1][col][Index]) / 10.0f;
                        }
                        else
                        {
                            x[i] = (double)Index;
                            y[i] = (float)chartData.GraphData[1][col][Index] / 10.0f;
                        }
                        i++;
                    }

                    double newMaxX2 = x.Max();
                    double newMinY2 = y.Min();

                    MaxX2 = newMaxX2 > MaxX2 ? newMaxX2 : MaxX2;
                    MinY2 = newMinY2 < MinY2 ? newMinY2 : MinY2;

                    list = new PointPairList(x, y);
                    myCurve = new LineItem("Sine Wave", list, Utilities.seriesColor[col + 1], SymbolType.Plus);
                    myCurve.Line.IsOptimizedDraw = true;
                    myCurve.Label.IsVisible = false;
                    graphPane2.CurveList.Add(myCurve);

                    ++col;
                }

                graphPane1.XAxis.Scale.Max = MaxX1;
                graphPane1.YAxis.Scale.Min = MinY1;

                zGraphCtrl1.AxisChange();
                zGraphCtrl1.Refresh();

                graphPane2.XAxis.Scale.Max = MaxX2;
                graphPane2.YAxis.Scale.Min = MinY2;

                zGraphCtrl2.AxisChange();
                zGraphCtrl2.Refresh();

                MemoryStream graphStream1 = new MemoryStream();
                MemoryStream graphStream2 = new MemoryStream();

                // The PNGs are rendered into streams that this method never returns. The rendered
                // controls themselves are what callers receive.
                zGraphCtrl1.GetImage().Save(graphStream1, ImageFormat.Png);
                zGraphCtrl2.GetImage().Save(graphStream2, ImageFormat.Png);

                zClones[0] = zGraphCtrl1;
                zClones[1] = zGraphCtrl2;

                return zClones;
            }
            catch { return null; }
        }

        /// <summary>
        /// Draws one length-versus-impedance curve on a 900x500 control and returns it as an Image.
        /// The axis limits are set exactly to the data's minimum and maximum. An empty LengthData
        /// or ImpedanceData array makes Min() throw, and there is no catch here.
        /// </summary>
        public Image GetTDRChartImage(TDRDataType TDRData,bool IsTDRTP)
        {
                ZedGraphControl zGraphCtrl = new ZedGraphControl();
                zGraphCtrl.Size = new Size(900, 500);

                GraphPane graphPane = zGraphCtrl.GraphPane;

                // Lengths are converted to feet only when the global Utilities.bIsFeet is set.
                // Impedance values are plotted as given.
                double[] correctedLengthData = Utilities.bIsFeet ? MathHelper.Length.MetersToFeetArray(TDRData.LengthData) : TDRData.LengthData;
                graphPane.XAxis.Scale.Min = correctedLengthData.Min();
                graphPane.XAxis.Scale.Max = correctedLengthData.Max();
                
                graphPane.YAxis.Scale.Min = TDRData.ImpedanceData.Min();
                graphPane.YAxis.Scale.Max = TDRData.ImpedanceData.Max();

                graphPane.XAxis.Title.Text = Utilities.TS.Length + " (" + Utilities.LengthUnit(false) + ")" ;

                // A non-TDR trace gets the fiber title and no Y axis. A TDR trace gets the TDR
                // title and an impedance axis title in ohms.
                if (!IsTDRTP)
                {
                    graphPane.Title.Text = Utilities.TS.Fiber;
                    graphPane.YAxis.IsVisible = false;
                }
                else
                {
                    graphPane.Title.Text = Utilities.TS.TDR;
                    graphPane.YAxis.Title.Text = Utilities.TS.Impedance + " (ohms)";
                }

                PointPairList list = new PointPairList(correctedLengthData, TDRData.ImpedanceData);
                LineItem myCurve = new LineItem("Sine Wave", list, Color.Blue, SymbolType.Plus);
                myCurve.Line.IsOptimizedDraw = true;
                myCurve.Label.IsVisible = false;
                graphPane.CurveList.Add(myCurve);
                  

                zGraphCtrl.AxisChange();
                zGraphCtrl.Refresh();
                // The stream is left open because Image.FromStream needs its stream for as long as
                // the returned Image is in use.
                Stream graphStream = new MemoryStream();

                zGraphCtrl.GetImage().Save(graphStream, ImageFormat.Png);

                return Image.FromStream(graphStream);
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Maps a test-type name to the subtests to draw and returns the two head PNGs. The result
        /// can be a two-element array of nulls (no data bit set, or an exception before any image
        /// was made) or null (the image call failed). Callers must handle both. AutoTestVec null
        /// skips the existence check. Exceptions are logged to the console, and whatever
        /// chartImages holds at that point is returned.
        /// </summary>
        public byte[][] GetChartByTestTypeName(LRSProject Project, string TestType, int TestID, int? AutoTestVec, int StartFreq, int StopFreq, string JobType,
                                                   ChartType ChartType, decimal NVP = 100, UnitType UnitType = UnitType.Meters, int[] ValidPairs = null, bool ShowAxisTitles=true)
        {
            // Chooses between the two device families; both the existence masks and the ACR-N path
            // depend on it.
            bool IsLTI = DataSourceHelper.IsLanTEKI(JobType);

             byte[][] chartImages = new byte[2][];
            try
            {
                // A set AutoTestVec with no matching bit for TestType returns the empty two-slot
                // array without touching the database.
                if (AutoTestVec != null)
                    if (!ChartDataExists(IsLTI, (int)AutoTestVec, TestType))
                        return chartImages;

                ChartDataSourceHelper cdsh = new ChartDataSourceHelper();
                ZedGraphControl[] chartControls;

                // ACR-N overlays NEXT curves on controls that already hold other curves. The base
                // charts come from GetCharts, and GetChartImage adds the NEXT curves on top and
                // exports them.
                if (TestType == "ACR-N")
                {
                    chartControls = new ZedGraphControl[2];
                    
                    // On this device family the base curves are Insertion Loss. Slot 1 is replaced
                    // by head 0 of a second, identical GetCharts call, so both exported images
                    // start from head-0 Insertion Loss curves.
                    if (IsLTI)
                    {
                        chartControls = cdsh.GetCharts(Project, TestID, ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(StartFreq), Utilities.freqToIndex(StopFreq), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), ChartType,
                                                    ValidPairs, ShowAxisTitles, true, false);
                        ZedGraphControl[] chartControlsTmp = new ZedGraphControl[2];
                        chartControlsTmp = cdsh.GetCharts(Project, TestID, ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(StartFreq), Utilities.freqToIndex(StopFreq), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), ChartType,
                                                    ValidPairs, ShowAxisTitles, true, false);
                        chartControls[1] = chartControlsTmp[0];
                    }
                    else
                    {
                        // On the other device family, the base curves are this test's own ACR-N
                        // subtest from GetCharts.
                        chartControls = cdsh.GetCharts(Project, TestID, ChartViewer.GetSubTestDBID("ACR-N"), Utilities.freqToIndex(StartFreq), Utilities.freqToIndex(StopFreq), ReportDataSourceHelper.GetMaxPairsByTestTypeName("ACR-N"), ChartType,
                                                    ValidPairs, ShowAxisTitles,true,false);
                    }

                    cdsh = new ChartDataSourceHelper();
                    chartImages = new byte[2][];

                    // chartControls must hold two controls here. If GetCharts returned null,
                    // indexing Charts[0] throws, and the method logs the error and returns the
                    // two-null array.
                    chartImages = cdsh.GetChartImage(Project, TestID, ChartViewer.GetSubTestDBID("NEXT"), Utilities.freqToIndex(StartFreq), Utilities.freqToIndex(StopFreq), ReportDataSourceHelper.GetMaxPairsByTestTypeName("NEXT"), ChartType, chartControls,
                                                       ValidPairs, ShowAxisTitles,true,false);
                    // GetChartImage has already disposed these controls. Disposing them again here
                    // and dropping the reference leaves nothing for the caller to manage.
                    if (chartControls[0] != null) chartControls[0].Dispose();
                    if (chartControls[1] != null) chartControls[1].Dispose();
                    chartControls = null;
                }
                else if (TestType == "PS ACR-N")
                {
                    chartControls = new ZedGraphControl[2];
                    chartControls = cdsh.GetCharts(Project, TestID, ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(StartFreq), Utilities.freqToIndex(StopFreq), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), ChartType,
                                                ValidPairs, ShowAxisTitles, true, false);
                    ZedGraphControl[] chartControlsTmp = new ZedGraphControl[2];
                    chartControlsTmp = cdsh.GetCharts(Project, TestID, ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(StartFreq), Utilities.freqToIndex(StopFreq), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), ChartType,
                                                ValidPairs, ShowAxisTitles, true, false);
                    chartControls[1] = chartControlsTmp[0];

                    cdsh = new ChartDataSourceHelper();
                    chartImages = new byte[2][];
                    chartImages = cdsh.GetChartImage(Project, TestID, ChartViewer.GetSubTestDBID("PS NEXT"), Utilities.freqToIndex(StartFreq), Utilities.freqToIndex(StopFreq), ReportDataSourceHelper.GetMaxPairsByTestTypeName("PS NEXT"), ChartType, chartControls,
                                                       ValidPairs, ShowAxisTitles,true,false);
                    if (chartControls[0] != null) chartControls[0].Dispose();
                    if (chartControls[1] != null) chartControls[1].Dispose();
                    chartControls = null;
                }
                else if (TestType.Contains("TD"))
                {
                    cdsh = new ChartDataSourceHelper();
                    chartImages = new byte[2][];
                    // The time-domain point count comes from the database for this test, unit and
                    // NVP, and becomes the exclusive end of the plotted index range.
                    int StopFreqIndex = DataSourceHelper.GetTDPoints(Project, TestID, UnitType, NVP);
                    // This call reads from ReportDataSourceHelper.Project, not the Project
                    // argument, so the two must refer to the same project for the correct test to
                    // be found.
                    chartImages = cdsh.GetChartImage(ReportDataSourceHelper.Project, TestID, ChartViewer.GetSubTestDBID(TestType),
                                                        Utilities.freqToIndex(StartFreq), StopFreqIndex, ReportDataSourceHelper.GetMaxPairsByTestTypeName(TestType), ChartType, null,
                                                        ValidPairs, true, false,true,Convert.ToDouble(NVP),UnitType);
                }
                else
                {
                    // All other names draw their own subtest with a limit line on new controls,
                    // using the same name for the subtest ID and the pair count.
                    chartImages = new byte[2][];
                    chartImages = cdsh.GetChartImage(Project, TestID, ChartViewer.GetSubTestDBID(TestType), Utilities.freqToIndex(StartFreq), Utilities.freqToIndex(StopFreq), ReportDataSourceHelper.GetMaxPairsByTestTypeName(TestType), ChartType,null,
                                                       ValidPairs, ShowAxisTitles,true,false);
                }
            }
            catch (Exception exc){
                // Only the message is logged, and the exception is not rethrown. Callers learn of
                // a failure only through null or empty image entries.
                Console.WriteLine("GetChartByTestTypeName exception->" + exc.Message);
            }

            // Returns the two-slot array from the last successful assignment.
            return chartImages;
        }

        /// <summary>
        /// Returns true when AutoTestVec has any bit in the mask for TestType set. Unknown names
        /// and unset bits return false. For example, with AutoTestVec 0x040 and "NEXT", the mask
        /// 0x010 gives 0 and so false, while the mask 0x050 gives 0x040 and so true. The same
        /// vector returns true for "ACR-N" on either device family.
        /// </summary>
        public static bool ChartDataExists(bool isLTI, int AutoTestVec, string TestType)
        {
            
            // Only "NEXT" and "Insertion Loss" use a different mask per device family. Every other
            // name tests one mask regardless of isLTI.
            if (TestType == "NEXT")
            {
                if (isLTI)
                {
                    if ((AutoTestVec & 0x010 /*NEXT*/) != 0)
                    {
                        return true;
                    }
                }
                else
                {
                    if ((AutoTestVec & 0x050 /*NEXT*/) != 0)
                    {
                        return true;
                    }
                }
            }
            else if (TestType == "Insertion Loss")
            {
                if (isLTI)
                {
                    if ((AutoTestVec & 0x860 /*IL*/) != 0)
                    {
                        return true;
                    }
                }
                else
                {
                    if ((AutoTestVec & 0x820 /*IL*/) != 0)
                    {
                        return true;
                    }
                }
            }
            else if (TestType == "ACR-N")
            {
                // The ACR-N check reads only AutoTestVec. The curves GetChartByTestTypeName then
                // draws for ACR-N also include NEXT and, on one device family, Insertion Loss
                // data.
                if ((AutoTestVec & 0x040 /*ACR - NEXT*/) != 0)
                {
                    return true;
                }
            }
            else if (TestType == "Return Loss")
            {
                if ((AutoTestVec & 0x80 /*Return Loss*/) != 0)
                {
                    return true;
                }
            }
            else if (TestType == "PS NEXT" || TestType == "PS ACR-N")
            {
                // PS NEXT and PS ACR-N share one mask, so either name passes whenever any of its
                // bits is set.
                if ((AutoTestVec & 0xC00/*PS NEXT*/) != 0)
                {
                    return true;
                }
            }
            else if (TestType == "ACR-F")
            {
                if ((AutoTestVec & 0x2000 /* ACR - FEXT */) != 0)
                {
                    return true;
                }
            }
            else if (TestType == "PS ACR-F")
            {
                if ((AutoTestVec & 0x4000 /* PS ACR- FEXT */) != 0)
                {
                    return true;
                }
            }
            else if (TestType == "TD NEXT")
            {
                if ((AutoTestVec & 0x1000000 /* TD NEXT */) != 0)
                {
                    return true;
                }
            }
            else if (TestType == "TD Return Loss")
            {
                if ((AutoTestVec & 0x2000000 /* TD RETURNLOSS */) != 0)
                {
                    return true;
                }
            }
            // Reached by every name not listed above and by every listed name whose mask test
            // fails, so an unknown or misspelled test type is reported as having no chart data.
            return false;
        }


        #endregion
    }
}

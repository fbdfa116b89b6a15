using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZedGraph;

namespace LANTATOR
{
    public static class ChartHelper
    {
        /// <summary>
        /// A PNG bar chart with one bar for each value, labelled with its name, and the legend as
        /// the Y axis title.
        /// </summary>
        public static byte[] GetBarChartImage(string Legend, decimal[] Values, string[] Names)
        {
            GraphPane graphPane = new GraphPane(new RectangleF(0, 0, 600, 300), "", "", Legend);
            graphPane.Legend.IsVisible = false;
            graphPane.XAxis.Type = AxisType.Text;
            graphPane.XAxis.Scale.TextLabels = Names;
            double[] y = new double[Values.Length];
            for (int i = 0; i < Values.Length; i++)
                y[i] = (double)Values[i];
            BarItem bar = graphPane.AddBar(Legend, null, y, Color.SteelBlue);
            bar.Bar.Fill = new Fill(Color.SteelBlue);
            graphPane.AxisChange();
            using (Image image = graphPane.GetImage())
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}

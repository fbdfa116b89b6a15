using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace LANTATOR
{
    /// <summary>
    /// A zoomable chart of the current sub-test (SUBTEST) of a twisted pair test, near end
    /// (NE_FE 0) or far end: one curve per pair and the limit line, against frequency.
    /// </summary>
    public class ChartForm_TP : Form
    {
        public ChartForm_TP(MainForm MF, TwistedPair TP, int NE_FE)
        {
            TranslatedStrings TS = Utilities.TS;
            SubTest subTest = TP.SUBTEST;
            Text = TS.ChartForm + " - " + subTest.sTestType + " - " + (NE_FE == 0 ? TS.NearEnd : TS.FarEnd);
            ClientSize = new Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;

            ZedGraphControl chart = new ZedGraphControl();
            chart.Dock = DockStyle.Fill;
            GraphPane pane = chart.GraphPane;
            pane.Title.Text = subTest.sTestType;
            pane.XAxis.Title.Text = TS.sMHz;
            pane.YAxis.Title.Text = TS.sdB;

            float[] freq = TP.GraphDataFreq;
            float[][] data = NE_FE == 0 ? subTest.getfgraphData_NE() : subTest.getfgraphData_FE();
            if (data != null)
            {
                // SPairs[0] names the limit; the pairs follow it.
                for (int pair = 0; pair < data.Length; pair++)
                    pane.AddCurve(subTest.SPairs[pair + 1], Points(freq, data[pair], TP.StartFreqIndex), Utilities.seriesColor[pair % Utilities.seriesColor.Length], SymbolType.None);
            }
            float[] limit = subTest.getLimitData();
            if (limit != null)
                pane.AddCurve(TS.Limit, Points(freq, limit, TP.StartFreqIndex), Color.Black, SymbolType.None).Line.Width = 2;
            chart.AxisChange();
            Controls.Add(chart);
        }

        /// <summary>
        /// The points from the start frequency index on; the data arrays are indexed like the
        /// frequency array.
        /// </summary>
        private static PointPairList Points(float[] freq, float[] values, int start)
        {
            PointPairList points = new PointPairList();
            for (int i = start; i < freq.Length && i < values.Length; i++)
                points.Add(freq[i], values[i]);
            return points;
        }
    }
}

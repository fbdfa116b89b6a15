/*
 * Sets up the first circular gauge of a DevExpress GaugeControl to show a value on a fixed 0 to
 * 100 scale, then redraws it.
 */
using System.Xml.XPath;
using System.Xml.Xsl;

using DevExpress.Utils;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Gauges.Circular;

namespace LANTATOR
{
    class GaugeHelper
    {

        /// <summary>
        /// Casts the control's first gauge to CircularGauge and uses its first scale and needle, so
        /// a control without them throws. Value is placed as given on 0 to 100. Six major ticks
        /// label 0, 20, 40, 60, 80 and 100 with no decimals, with three minor ticks between each
        /// pair.
        /// </summary>
        public static void SetGuageScale(GaugeControl GaugeControl, float Value)
        {
            CircularGauge circularGauge1 = (CircularGauge)GaugeControl.Gauges[0];
            ArcScaleComponent arcScaleComponent1 = circularGauge1.Scales[0];
            arcScaleComponent1.MinValue = 0;
            arcScaleComponent1.MaxValue = 100;
            arcScaleComponent1.Value = Value;
            arcScaleComponent1.MajorTickCount = 6;
            arcScaleComponent1.MajorTickmark.FormatString = "{0:F0}";
            arcScaleComponent1.MajorTickmark.ShapeType = TickmarkShapeType.CircularRectangular_1;
            arcScaleComponent1.MajorTickmark.ShapeOffset = -9F;
            arcScaleComponent1.MajorTickmark.AllowTickOverlap = true;
            arcScaleComponent1.MinorTickCount = 3;
            arcScaleComponent1.MinorTickmark.ShapeType = TickmarkShapeType.RepeatedLines;
            arcScaleComponent1.AppearanceTickmarkText.TextBrush = new SolidBrushObject(System.Drawing.Color.Black);

            ArcScaleNeedleComponent arcScaleNeedleComponent1 = circularGauge1.Needles[0];
            arcScaleNeedleComponent1.ShapeType = NeedleShapeType.CircularFull_3;
            GaugeControl.Refresh();
            
        }
    }
}

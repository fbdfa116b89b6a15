// Stand-in for the DevExpress WinForms controls: gauges (DevExpress.XtraGauges). A gauge control
// draws each circular gauge's first scale as its plain value within the scale's range.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGauges.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.Circular;

namespace DevExpress.XtraGauges.Base
{
    public interface IGauge
    {
    }
}

namespace DevExpress.XtraGauges.Core.Drawing
{
    public class BrushObject
    {
        internal Color Color { get; set; }
    }

    public class SolidBrushObject : BrushObject
    {
        public SolidBrushObject(Color color)
        {
            Color = color;
        }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    public enum NeedleShapeType
    {
        CircularFull_3
    }

    public enum TickmarkShapeType
    {
        CircularRectangular_1,
        RepeatedLines
    }

    public class BaseTextAppearance
    {
        public BrushObject TextBrush { get; set; }
    }

    public class MajorTickmark
    {
        public bool AllowTickOverlap { get; set; }
        public string FormatString { get; set; }
        public float ShapeOffset { get; set; }
        public TickmarkShapeType ShapeType { get; set; }
    }

    public class MinorTickmark
    {
        public TickmarkShapeType ShapeType { get; set; }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    public class ArcScaleComponent
    {
        public float MinValue { get; set; }
        public float MaxValue { get; set; } = 100;
        public float Value { get; set; }
        public int MajorTickCount { get; set; }
        public int MinorTickCount { get; set; }
        public MajorTickmark MajorTickmark { get; } = new MajorTickmark();
        public MinorTickmark MinorTickmark { get; } = new MinorTickmark();
        public BaseTextAppearance AppearanceTickmarkText { get; } = new BaseTextAppearance();
    }

    public class ArcScaleComponentCollection : Collection<ArcScaleComponent>
    {
    }

    public class ArcScaleNeedleComponent
    {
        public NeedleShapeType ShapeType { get; set; }
    }

    public class ArcScaleNeedleComponentCollection : Collection<ArcScaleNeedleComponent>
    {
    }

    public class CircularGauge : IGauge
    {
        public ArcScaleComponentCollection Scales { get; } = new ArcScaleComponentCollection();
        public ArcScaleNeedleComponentCollection Needles { get; } = new ArcScaleNeedleComponentCollection();
    }
}

namespace DevExpress.XtraGauges.Win
{
    public class GaugeCollection : Collection<IGauge>
    {
    }

    /// <summary>
    /// The DevExpress control renders each gauge as a dial with needles and tickmarks; this stub
    /// ignores needles, tickmark shapes and tick counts and paints only a flat bar with the value
    /// text.
    /// </summary>
    public class GaugeControl : Control
    {
        public GaugeControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public GaugeCollection Gauges { get; } = new GaugeCollection();

        // Each scale as "value" over a bar filled in proportion to its range.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int top = 0;
            foreach (IGauge gauge in Gauges)
            {
                if (!(gauge is CircularGauge circular) || circular.Scales.Count == 0)
                    continue;
                ArcScaleComponent scale = circular.Scales[0];
                float range = scale.MaxValue - scale.MinValue;
                float part = range > 0 ? Math.Max(0, Math.Min(1, (scale.Value - scale.MinValue) / range)) : 0;
                Rectangle bar = new Rectangle(4, top + 4, Math.Max(0, Width - 9), 10);
                e.Graphics.FillRectangle(Brushes.SteelBlue, bar.X, bar.Y, bar.Width * part, bar.Height);
                e.Graphics.DrawRectangle(Pens.Gray, bar);
                string format = string.IsNullOrEmpty(scale.MajorTickmark.FormatString) ? "{0}" : scale.MajorTickmark.FormatString;
                Color color = scale.AppearanceTickmarkText.TextBrush?.Color ?? ForeColor;
                TextRenderer.DrawText(e.Graphics, string.Format(format, scale.Value), Font,
                    new Rectangle(0, top + 16, Width, Font.Height + 4), color, TextFormatFlags.HorizontalCenter);
                top += Font.Height + 24;
            }
        }
    }
}

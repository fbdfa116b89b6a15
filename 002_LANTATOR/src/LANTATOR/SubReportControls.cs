using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace LANTATOR
{
    /// <summary>
    /// Makes the labels and picture boxes of the small sub-reports (rptJobSummary, rptLantekTDR,
    /// rptBriefSubSubTests, SubTestLantekFiber) in the look of the other reports.
    /// </summary>
    internal static class SubReportControls
    {
        /// <summary>
        /// A grey, bold column title with a thin border.
        /// </summary>
        public static XRLabel Header(float x, float width, float height)
        {
            XRLabel label = Label(x, width, height);
            label.BackColor = Color.Gainsboro;
            label.Borders = BorderSide.All;
            label.BorderWidth = 0.3F;
            label.Font = new Font("Arial Unicode MS", 8F, FontStyle.Bold);
            label.TextAlignment = TextAlignment.BottomLeft;
            return label;
        }

        /// <summary>
        /// A label showing the column that dataMember names ("Table.Column") in the current row.
        /// </summary>
        public static XRLabel Field(string dataMember, float x, float width, float height)
        {
            XRLabel label = Label(x, width, height);
            label.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, dataMember) });
            return label;
        }

        public static XRLabel Label(float x, float width, float height)
        {
            XRLabel label = new XRLabel();
            label.LocationFloat = new DevExpress.Utils.PointFloat(x, 0F);
            label.SizeF = new SizeF(width, height);
            label.Font = new Font("Arial Unicode MS", 8F);
            label.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            label.TextAlignment = TextAlignment.TopLeft;
            return label;
        }

        public static XRPictureBox Picture(float x, float y, float width, float height)
        {
            XRPictureBox picture = new XRPictureBox();
            picture.LocationFloat = new DevExpress.Utils.PointFloat(x, y);
            picture.SizeF = new SizeF(width, height);
            picture.Sizing = ImageSizeMode.ZoomImage;
            return picture;
        }
    }
}

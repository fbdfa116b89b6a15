/*
 * Builds a report whose only band, the detail band, is exactly as high as its one 650 by 361
 * picture box, exposed read-only through PictureBoxTDRChart.
 */
using DevExpress.XtraReports.UI;

namespace LANTATOR
{
    /// <summary>
    /// The TDR chart of a test; the reports set its image (DataSourceHelper.AddTDRChart).
    /// </summary>
    public class rptLantekTDR : XtraReport
    {
        private DetailBand Detail;
        private XRPictureBox pbxTDRChart;

        public rptLantekTDR()
        {
            InitializeComponent();
        }

        public XRPictureBox PictureBoxTDRChart
        {
            get { return pbxTDRChart; }
        }

        private void InitializeComponent()
        {
            this.pbxTDRChart = SubReportControls.Picture(0F, 0F, 650F, 361F);
            this.pbxTDRChart.Name = "pbxTDRChart";
            this.Detail = new DetailBand();
            this.Detail.Controls.AddRange(new XRControl[] {
            this.pbxTDRChart});
            this.Detail.HeightF = 361F;
            this.Detail.Name = "Detail";
            this.Bands.AddRange(new Band[] {
            this.Detail});
        }
    }
}

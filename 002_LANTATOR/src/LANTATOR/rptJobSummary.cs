/*
 * The report header holds the title and the column captions. The detail band repeats once per
 * JobSummary row, with five bound fields whose x positions and widths match the captions above
 * them.
 */
using DevExpress.XtraReports.UI;

namespace LANTATOR
{
    /// <summary>
    /// The job summary: one row per cable type (the table of DataSourceHelper.CreateJobSummaryTable)
    /// with its passed, failed and total tests and total length.
    /// </summary>
    public class rptJobSummary : XtraReport
    {
        private ReportHeaderBand ReportHeader;
        private DetailBand Detail;
        private XRLabel lblTitle;
        private XRLabel lblCableType;
        private XRLabel lblPass;
        private XRLabel lblFail;
        private XRLabel lblTotal;
        private XRLabel lblTotalLength;

        public rptJobSummary()
        {
            InitializeComponent();
            // Localize must run after InitializeComponent because it writes into the labels
            // created there.
            Localize();
        }

        private void Localize()
        {
            lblTitle.Text = Utilities.TS.Summary;
            lblCableType.Text = Utilities.TS.sCableType;
            lblPass.Text = Utilities.TS.sPass;
            lblFail.Text = Utilities.TS.sFail;
            lblTotal.Text = Utilities.TS.sTotal;
            lblTotalLength.Text = Utilities.TS.TotalLength;
        }

        /// <summary>
        /// The captions are moved down to y = 20, under the 18-high title, which is why the header
        /// band is 38 high.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = SubReportControls.Label(0F, 650F, 18F);
            this.lblTitle.Font = new System.Drawing.Font("Arial Unicode MS", 10F, System.Drawing.FontStyle.Bold);
            this.lblCableType = SubReportControls.Header(0F, 200F, 18F);
            this.lblPass = SubReportControls.Header(200F, 100F, 18F);
            this.lblFail = SubReportControls.Header(300F, 100F, 18F);
            this.lblTotal = SubReportControls.Header(400F, 100F, 18F);
            this.lblTotalLength = SubReportControls.Header(500F, 150F, 18F);
            foreach (XRLabel header in new XRLabel[] { lblCableType, lblPass, lblFail, lblTotal, lblTotalLength })
                header.LocationFloat = new DevExpress.Utils.PointFloat(header.LocationFloat.X, 20F);
            this.ReportHeader = new ReportHeaderBand();
            this.ReportHeader.Controls.AddRange(new XRControl[] {
            this.lblTitle,
            this.lblCableType,
            this.lblPass,
            this.lblFail,
            this.lblTotal,
            this.lblTotalLength});
            this.ReportHeader.HeightF = 38F;
            this.ReportHeader.Name = "ReportHeader";
            this.Detail = new DetailBand();
            this.Detail.Controls.AddRange(new XRControl[] {
            SubReportControls.Field("JobSummary.TestType", 0F, 200F, 15F),
            SubReportControls.Field("JobSummary.Pass", 200F, 100F, 15F),
            SubReportControls.Field("JobSummary.Fail", 300F, 100F, 15F),
            SubReportControls.Field("JobSummary.Total", 400F, 100F, 15F),
            SubReportControls.Field("JobSummary.TotalLength", 500F, 150F, 15F)});
            this.Detail.HeightF = 15F;
            this.Detail.Name = "Detail";
            this.Bands.AddRange(new Band[] {
            this.ReportHeader,
            this.Detail});
            this.DataMember = "JobSummary";
        }
    }
}

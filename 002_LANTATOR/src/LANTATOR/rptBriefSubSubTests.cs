/*
 * Prints one detail band per row of the SubTests member. Before each band prints,
 * Detail_BeforePrint reads the current row and fills the name label and three pictures from its
 * columns.
 */
using System.Data;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace LANTATOR
{
    /// <summary>
    /// The sub-tests of a brief report test, one per row of the "SubTests" table
    /// (BriefReportSubTests.GetValidSubTestsWithCharts): name, result icon and the DH and RH charts.
    /// </summary>
    public class rptBriefSubSubTests : XtraReport
    {
        private DetailBand Detail;
        private XRLabel lblTestType;
        private XRPictureBox pbxResult;
        private XRPictureBox pbxDHChart;
        private XRPictureBox pbxRHChart;
        private UnitType _unitType;

        public UnitType UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        public rptBriefSubSubTests()
        {
            InitializeComponent();
            this.Detail.BeforePrint += new PrintEventHandler(Detail_BeforePrint);
        }

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            DataRowView row = (DataRowView)this.GetCurrentRow();
            // With no current row, the controls keep whatever the previous row put in them.
            if (row == null)
                return;
            lblTestType.Text = DataSourceHelper.GetTranslatedTestTypeName(row["TestType"].ToString());
            // A cell that is DBNull or not a byte array is passed on as null.
            pbxResult.Image = ImageHelper.ByteArrayToImage(row["ResultIcon"] as byte[]);
            pbxDHChart.Image = ImageHelper.ByteArrayToImage(row["DHChart"] as byte[]);
            pbxRHChart.Image = ImageHelper.ByteArrayToImage(row["RHChart"] as byte[]);
        }

        /// <summary>
        /// The two charts sit side by side under a 20-unit name row. The band height of 202 covers
        /// 20 plus the 178-unit chart height.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTestType = SubReportControls.Header(0F, 200F, 16F);
            this.pbxResult = SubReportControls.Picture(205F, 0F, 19F, 16F);
            this.pbxDHChart = SubReportControls.Picture(0F, 20F, 320F, 178F);
            this.pbxRHChart = SubReportControls.Picture(330F, 20F, 320F, 178F);
            this.Detail = new DetailBand();
            this.Detail.Controls.AddRange(new XRControl[] {
            this.lblTestType,
            this.pbxResult,
            this.pbxDHChart,
            this.pbxRHChart});
            this.Detail.HeightF = 202F;
            this.Detail.Name = "Detail";
            this.Bands.AddRange(new Band[] {
            this.Detail});
            this.DataMember = "SubTests";
        }
    }
}

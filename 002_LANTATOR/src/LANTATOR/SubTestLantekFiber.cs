/*
 * Prints a test's fiber results as two tables that follow the Tests row: insertion loss rows from
 * Tests.FiberAutoTest, then length rows from Tests.FiberLength. Fixed columns are bound to the
 * data, while each table's BeforePrint handler fills its per-row result picture from the Result
 * column. The insertion loss handler also fills the first column through the overridable
 * FirstColumnText. The constructor must run InitializeComponent before attaching handlers and
 * before Localize, because both use the bands and labels it creates.
 */
using System.Data;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace LANTATOR
{
    /// <summary>
    /// The fiber results of a test. Its source is a DataSet with the tables Tests, FiberAutoTest
    /// (DataSourceHelper.GetLantekFiberAutotestTable) and FiberLength (GetLantekFiberLengthTable),
    /// related from Tests by relations of the same names; DataMember is "Tests".
    /// </summary>
    public class SubTestLantekFiber : XtraReport
    {
        private DetailBand Detail;
        private DetailReportBand DetailReportAutoTest;
        private GroupHeaderBand GroupHeaderAutoTest;
        private DetailBand DetailAutoTest;
        private DetailReportBand DetailReportLength;
        private GroupHeaderBand GroupHeaderLength;
        private DetailBand DetailLength;
        protected XRLabel lblTestType;
        private XRLabel lblHead;
        private XRLabel lblWavelength;
        private XRLabel lblCoreDiameter;
        private XRLabel lblLoss;
        private XRLabel lblLossBudget;
        private XRLabel lblMargin;
        private XRLabel lblResult;
        private XRLabel lblLength;
        private XRLabel lblLengthLimit;
        private XRLabel lblLengthMargin;
        private XRLabel lblLengthResult;
        private XRLabel lblTestTypeData;
        private XRPictureBox pbxAutoTestResult;
        private XRPictureBox pbxLengthResult;
        private UnitType _unitType;

        /// <summary>
        /// Defaults to meters, so the length header shows "(m.)".
        /// </summary>
        public SubTestLantekFiber() : this(UnitType.Meters)
        {
        }

        public SubTestLantekFiber(UnitType UnitType)
        {
            _unitType = UnitType;
            InitializeComponent();
            this.DetailAutoTest.BeforePrint += new PrintEventHandler(DetailAutoTest_BeforePrint);
            this.DetailLength.BeforePrint += new PrintEventHandler(DetailLength_BeforePrint);
            Localize();
        }

        private void DetailAutoTest_BeforePrint(object sender, PrintEventArgs e)
        {
            // A null row means no FiberAutoTest row is current; the first column and picture then
            // keep whatever they were last set to.
            DataRowView row = (DataRowView)DetailReportAutoTest.GetCurrentRow();
            if (row == null)
                return;
            lblTestTypeData.Text = FirstColumnText(row);
            // A Result value that is not a byte array, such as DBNull, reaches ByteArrayToImage as
            // null through the as cast.
            pbxAutoTestResult.Image = ImageHelper.ByteArrayToImage(row["Result"] as byte[]);
        }

        private void DetailLength_BeforePrint(object sender, PrintEventArgs e)
        {
            DataRowView row = (DataRowView)DetailReportLength.GetCurrentRow();
            if (row == null)
                return;
            pbxLengthResult.Image = ImageHelper.ByteArrayToImage(row["Result"] as byte[]);
        }

        /// <summary>
        /// The text of the first column of an insertion loss row: its test type.
        /// </summary>
        protected virtual string FirstColumnText(DataRowView row)
        {
            // SubTestLantekFiber3 overrides this to show a fiber's Direction instead.
            return row["TestType"].ToString();
        }

        private void Localize()
        {
            lblTestType.Text = Utilities.TS.TestType;
            lblHead.Text = "DH/RH";
            lblWavelength.Text = Utilities.TS.Wavelength + " (nm)";
            lblCoreDiameter.Text = Utilities.TS.sCoreDia + " (µm)";
            lblLoss.Text = Utilities.TS.Loss + " (dB)";
            lblLossBudget.Text = Utilities.TS.sLossBudget + " (dB)";
            lblMargin.Text = Utilities.TS.Margin + " (dB)";
            lblResult.Text = Utilities.TS.Result;
            // English and Imperial equal Feet, so they also give "(ft.)".
            lblLength.Text = Utilities.TS.Length + " " + (_unitType == UnitType.Feet ? "(ft.)" : "(m.)");
            lblLengthLimit.Text = Utilities.TS.Limit;
            lblLengthMargin.Text = Utilities.TS.Margin;
            lblLengthResult.Text = Utilities.TS.Result;
        }

        /// <summary>
        /// Detail has height 0, so Tests rows print nothing themselves. Levels 0 and 1 put the
        /// insertion loss table before the length table.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTestType = SubReportControls.Header(0F, 110F, 28F);
            this.lblHead = SubReportControls.Header(110F, 70F, 28F);
            this.lblWavelength = SubReportControls.Header(180F, 80F, 28F);
            this.lblCoreDiameter = SubReportControls.Header(260F, 80F, 28F);
            this.lblLoss = SubReportControls.Header(340F, 70F, 28F);
            this.lblLossBudget = SubReportControls.Header(410F, 80F, 28F);
            this.lblMargin = SubReportControls.Header(490F, 70F, 28F);
            this.lblResult = SubReportControls.Header(560F, 90F, 28F);
            this.lblTestTypeData = SubReportControls.Label(0F, 110F, 15F);
            this.pbxAutoTestResult = SubReportControls.Picture(560F, 0F, 19F, 14F);
            this.GroupHeaderAutoTest = new GroupHeaderBand();
            this.GroupHeaderAutoTest.Controls.AddRange(new XRControl[] {
            this.lblTestType,
            this.lblHead,
            this.lblWavelength,
            this.lblCoreDiameter,
            this.lblLoss,
            this.lblLossBudget,
            this.lblMargin,
            this.lblResult});
            this.GroupHeaderAutoTest.HeightF = 28F;
            this.GroupHeaderAutoTest.Name = "GroupHeaderAutoTest";
            this.DetailAutoTest = new DetailBand();
            this.DetailAutoTest.Controls.AddRange(new XRControl[] {
            this.lblTestTypeData,
            SubReportControls.Field("Tests.FiberAutoTest.HeadType", 110F, 70F, 15F),
            SubReportControls.Field("Tests.FiberAutoTest.Wavelengthnm", 180F, 80F, 15F),
            SubReportControls.Field("Tests.FiberAutoTest.CoreDiameterum", 260F, 80F, 15F),
            SubReportControls.Field("Tests.FiberAutoTest.Lossdb", 340F, 70F, 15F),
            SubReportControls.Field("Tests.FiberAutoTest.LossBudgetdB", 410F, 80F, 15F),
            SubReportControls.Field("Tests.FiberAutoTest.Margindb", 490F, 70F, 15F),
            this.pbxAutoTestResult});
            this.DetailAutoTest.HeightF = 15F;
            this.DetailAutoTest.Name = "DetailAutoTest";
            this.DetailReportAutoTest = new DetailReportBand();
            this.DetailReportAutoTest.Bands.AddRange(new Band[] {
            this.GroupHeaderAutoTest,
            this.DetailAutoTest});
            this.DetailReportAutoTest.DataMember = "Tests.FiberAutoTest";
            this.DetailReportAutoTest.Level = 0;
            this.DetailReportAutoTest.Name = "DetailReportAutoTest";

            this.lblLength = SubReportControls.Header(0F, 180F, 18F);
            this.lblLengthLimit = SubReportControls.Header(180F, 160F, 18F);
            this.lblLengthMargin = SubReportControls.Header(340F, 150F, 18F);
            this.lblLengthResult = SubReportControls.Header(490F, 160F, 18F);
            this.pbxLengthResult = SubReportControls.Picture(490F, 0F, 19F, 14F);
            this.GroupHeaderLength = new GroupHeaderBand();
            this.GroupHeaderLength.Controls.AddRange(new XRControl[] {
            this.lblLength,
            this.lblLengthLimit,
            this.lblLengthMargin,
            this.lblLengthResult});
            this.GroupHeaderLength.HeightF = 24F;
            this.GroupHeaderLength.Name = "GroupHeaderLength";
            this.lblLength.LocationFloat = new DevExpress.Utils.PointFloat(0F, 6F);
            this.lblLengthLimit.LocationFloat = new DevExpress.Utils.PointFloat(180F, 6F);
            this.lblLengthMargin.LocationFloat = new DevExpress.Utils.PointFloat(340F, 6F);
            this.lblLengthResult.LocationFloat = new DevExpress.Utils.PointFloat(490F, 6F);
            this.DetailLength = new DetailBand();
            this.DetailLength.Controls.AddRange(new XRControl[] {
            SubReportControls.Field("Tests.FiberLength.Length", 0F, 180F, 15F),
            SubReportControls.Field("Tests.FiberLength.Limit", 180F, 160F, 15F),
            SubReportControls.Field("Tests.FiberLength.Margin", 340F, 150F, 15F),
            this.pbxLengthResult});
            this.DetailLength.HeightF = 15F;
            this.DetailLength.Name = "DetailLength";
            this.DetailReportLength = new DetailReportBand();
            this.DetailReportLength.Bands.AddRange(new Band[] {
            this.GroupHeaderLength,
            this.DetailLength});
            this.DetailReportLength.DataMember = "Tests.FiberLength";
            this.DetailReportLength.Level = 1;
            this.DetailReportLength.Name = "DetailReportLength";

            this.Detail = new DetailBand();
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.DetailReportAutoTest,
            this.DetailReportLength});
            this.DataMember = "Tests";
        }
    }
}

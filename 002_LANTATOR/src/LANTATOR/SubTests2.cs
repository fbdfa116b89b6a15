/*
 * Prints a table of sub-test rows whose cells are bound to the Tests.SubTests fields, with a small
 * pass/fail image in each row. The constructor hooks two handlers: the report-level BeforePrint
 * replaces the header captions with strings from Utilities.TS, and the detail band's BeforePrint
 * picks each row's image from the current data row. SetVisibility lets a caller show or hide the
 * header, the frame and the data cells together.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.BarCode;
using System.Drawing.Printing;

namespace LANTATOR
{
    public partial class SubTests2 : DevExpress.XtraReports.UI.XtraReport
    {
        string _lastPair;

        public SubTests2()
        {
            try {
              InitializeComponent();
              // Detail is created inside InitializeComponent, so the handlers must be attached
              // after it.
              BeforePrint += new PrintEventHandler(SubTests_BeforePrint);
              Detail.BeforePrint += new PrintEventHandler(Detail_BeforePrint);
            }
            catch (Exception ex) { Console.WriteLine("SubTests2->" + ex.Message); }
        }

        void SubTests_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            Localize();
        }

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            // A null current row leaves the picture box with whatever image it already had.
            DataRowView dataRowView = (DataRowView )GetCurrentRow();

            if (dataRowView == null) { 
                return; 
            }

            string res = "Pass";

            // For Return Loss or any type containing NEXT, a negative MarginValue overrides the
            // Result column; for example, MarginValue -0.3 with Result "Pass" still shows Fail.
            if (dataRowView["TestType"].ToString() == "Return Loss" ||
                dataRowView["TestType"].ToString().Contains("NEXT")) {
                if (Convert.ToDouble(dataRowView["MarginValue"]) < 0.0) {
                    res = "Fail";
                }
                else
                    res = dataRowView["Result"].ToString();
            }
            else {
                res = dataRowView["Result"].ToString();
            }

            xrPictureResultSubTestLine.Image = DataSourceHelper.GetPassFailImageSmall(res);
        }

        /// <summary>
        /// The column captions sit in ReportHeader1, so they hide along with it.
        /// </summary>
        public void SetVisibility(bool Visible) {

            try {
                ReportHeader1.Visible = Visible;
                xrCrossBandBox1.Visible = Visible;
                lblPairData.Visible = Visible;
                lblWorstCaseLimitData.Visible = Visible;
                lblWorstCaseMarginData.Visible = Visible;
                lblWorstCaseValueData.Visible = Visible;
                lblWorstOverallMarginData.Visible = Visible;
                lblWorstOverallLimitData.Visible = Visible;
                lblWorstOverallValueData.Visible = Visible;
                xrPictureResultSubTestLine.Visible = Visible;

            }
            catch(Exception ex) {
                                              Console.WriteLine("Lokalize->" + ex.Message); 
            }
        }

        /// <summary>
        /// This runs on every report BeforePrint, so the captions follow Utilities.TS at print time
        /// rather than the designer text.
        /// </summary>
        void Localize() {
            try {
                lblPair.Text = Utilities.TS.Pair;
                lblWorstCaseValue.Text = Utilities.TS.sWorstCase; 
                lblWorstCaseLimit.Text = Utilities.TS.Limit;
                lblWorstCaseMargin.Text = Utilities.TS.Margin;
                lblWorstOverallValue.Text = Utilities.TS.Worst; 
                lblWorstOverallLimit.Text = Utilities.TS.Limit;
                lblWorstOverallMargin.Text = Utilities.TS.Margin;                   
            }
            catch(Exception ex) { 
                 Console.WriteLine("Localize->" + ex.Message); 
            }
        }
    }
}

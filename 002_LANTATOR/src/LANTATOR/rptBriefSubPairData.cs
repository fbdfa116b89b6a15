/*
 * Prints a compact pair-measurement table, with a detail line for each row of the DataTable given
 * as DataSource. The report-level BeforePrint caches that table, writes the localized column
 * headings and fills the headroom heading from the value row, whose ValueType still ends in "
 * (dB)" at that point. Each detail line first hides the pass/fail icons and cancels ResultIcon and
 * Result rows. It then strips the " (dB)" suffix from its own ValueType in the table. On the value
 * row it shows icons taken from the Result row.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using DevExpress.Data.Filtering;
using System.Data;

namespace LANTATOR
{
    public partial class rptBriefSubPairData : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Set from DataSource in the report-level BeforePrint. The detail handler passes it to
        /// GetSourceIcon, so it is only valid once that event has run.
        /// </summary>
        private DataTable _datasourceTable;
        private UnitType _unitType;
        /// <summary>
        /// Chooses the unit in the Length heading. Localize reads it during BeforePrint, so it must
        /// be set before the report prints.
        /// </summary>
        public UnitType UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        public rptBriefSubPairData()
        {
            InitializeComponent();
            this.BeforePrint += new PrintEventHandler(rptBriefSubPairData_BeforePrint);
            this.Detail.BeforePrint += new PrintEventHandler(rptBriefSubPairDataDetail_BeforePrint);
        }

        void rptBriefSubPairData_BeforePrint(object sender, PrintEventArgs e)
        {
            _datasourceTable = (DataTable)this.DataSource ;
            Localize();
            SetHeadroom();
        }

        private void SetHeadroom()
        {
            lblHeadroom.Text = "";
            // Runs before any detail line strips the suffix, so when TS.Value is "Value" the
            // filter looks for "Value (dB)". Single quotes are doubled to keep the filter
            // expression valid. With no match the heading stays empty, and only the first match is
            // used.
            DataRow[] rows = _datasourceTable.Select("ValueType='" + (Utilities.TS.Value ?? "").Replace("'", "''") + " (dB)'");
            if (rows != null)
            {
                if (rows.Length > 0)
                {
                    DataRow dr = rows[0];
                    if (!string.IsNullOrEmpty(dr["Headroom"].ToString()))
                        lblHeadroom.Text = Utilities.TS.Headroom + "     " + dr["Headroom"].ToString() + " dB";
                }
            }
        }

        void rptBriefSubPairDataDetail_BeforePrint(object sender, PrintEventArgs e) 
        {
            if ((DataRowView)this.GetCurrentRow() == null)
                return;

            // Icons are hidden by default, so only the value row shows them.
            SetResultsVisibility(false);

            DataRow row = ((DataRowView)this.GetCurrentRow()).Row;
            if (row["ValueType"].ToString() == "ResultIcon")
                e.Cancel = true;

            // Writes back into the source DataRow, so the label bound to ValueType prints without
            // " (dB)" and the comparison below can match TS.Value exactly.
            row["ValueType"] = row["ValueType"].ToString().Replace(" (dB)", "");

            if (row["ValueType"].ToString() == Utilities.TS.Value)
            {
                SetResultsVisibility(true);
                // Slots 0 to 4 follow PD, DS, DC, Length and Headroom. An empty slot leaves that
                // picture box without an image.
                Image[] images = GetSourceIcon(_datasourceTable);
                pbxPDResult.Image = images[0];
                pbxDSResult.Image = images[1];
                pbxDCResult.Image = images[2];
                pbxLengthResult.Image = images[3];
                pbxHeadroomResult.Image = images[4];
            }
            else if (row["ValueType"].ToString() == "Result")
            {
                // The Result row only feeds the icons and is not printed itself.
                e.Cancel = true;
            }

            // Distinguish value and limit rows: limit rows are printed in regular type, all others in bold.
            if (row["ValueType"].ToString() == Utilities.TS.Limit)
            {
                lblValueData.Font = new Font(lblValueData.Font.FontFamily, lblValueData.Font.Size, FontStyle.Regular);
                lblPDData.Font = new Font(lblPDData.Font.FontFamily, lblValueData.Font.Size, FontStyle.Regular);
                lblDSData.Font = new Font(lblDSData.Font.FontFamily, lblDSData.Font.Size, FontStyle.Regular);
                lblDCData.Font = new Font(lblDCData.Font.FontFamily, lblDCData.Font.Size, FontStyle.Regular);
                lblLengthData.Font = new Font(lblDCData.Font.FontFamily, lblDCData.Font.Size, FontStyle.Regular);
            }
            else
            {
                lblValueData.Font = new Font(lblValueData.Font.FontFamily, lblValueData.Font.Size, FontStyle.Bold);
                lblPDData.Font = new Font(lblPDData.Font.FontFamily, lblValueData.Font.Size, FontStyle.Bold);
                lblDSData.Font = new Font(lblDSData.Font.FontFamily, lblDSData.Font.Size, FontStyle.Bold);
                lblDCData.Font = new Font(lblDCData.Font.FontFamily, lblDCData.Font.Size, FontStyle.Bold);
                lblLengthData.Font = new Font(lblDCData.Font.FontFamily, lblDCData.Font.Size, FontStyle.Bold);
            }
        }

        Image[] GetSourceIcon(DataTable dataTable)
        {
            Image[] images = new Image[5];
            // Only the first Result row is read. With none, every slot stays null.
            DataRow[] results = dataTable.Select("ValueType='Result'");
            DataRow r = results.Length > 0 ? results[0] : null;
            if (r != null)
            {
                if (!string.IsNullOrEmpty(r["Propagation Delay"].ToString()))
                    images[0] = DataSourceHelper.GetPassFailImageSmall(r["Propagation Delay"].ToString());

                if (!string.IsNullOrEmpty(r["Delay Skew"].ToString()))
                    images[1] = DataSourceHelper.GetPassFailImageSmall(r["Delay Skew"].ToString());

                if (!string.IsNullOrEmpty(r["DC Resistance"].ToString()))
                    images[2] = DataSourceHelper.GetPassFailImageSmall(r["DC Resistance"].ToString());

                if (!string.IsNullOrEmpty(r["Length"].ToString()))
                    images[3] = DataSourceHelper.GetPassFailImageSmall(r["Length"].ToString());

                if (!string.IsNullOrEmpty(r["Headroom"].ToString()))
                    images[4] = DataSourceHelper.GetPassFailImageSmall(r["Headroom"].ToString());
            }
            return images;
        }

        private void SetResultsVisibility(bool AreVisible) 
        {
            pbxPDResult.Visible = AreVisible;
            pbxDSResult.Visible = AreVisible;
            pbxDCResult.Visible = AreVisible;
            pbxLengthResult.Visible = AreVisible;
            pbxHeadroomResult.Visible = AreVisible;
        }

        private void Localize()
        {
            this.lblPD.Text = Utilities.TS.PropagationDelay + " (ns)";
            this.lblDS.Text = Utilities.TS.DelaySkew + " (ns)";
            this.lblDC.Text = Utilities.TS.DCResistance + " (Ω)";
            this.lblLength.Text = Utilities.TS.Length + " " + (this.UnitType == LANTATOR.UnitType.English ? "(ft.)" : "(m.)");
        }

    }
}

/*
 * Fills the brief report's per-test chart subreports each time a group footer is about to print,
 * and writes the page number label as each page is drawn. GroupFooter1_BeforePrint reads the
 * current data row and sets translated captions on every SubTestsCharts subreport. It then fills
 * each subreport's DH and RH picture boxes along one of two paths chosen by _pdfType. The preview
 * path draws charts from the project through ChartDataSourceHelper, and _validSubTests decides for
 * each subtest whether to draw it or show the first image of imageCollection; the other path reads
 * stored image bytes from the Wiremap and SubTests tables of _dataSet by TestID.
 * xrLabelPageNumber_PrintOnPage adds _startPageNumber to the page index and stops page building
 * when WaitForm2 signals a break.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using Project = LANTATOR.LRSProject;

namespace LANTATOR
{
    public partial class rptBrief : DevExpress.XtraReports.UI.XtraReport
    {
        #region Events

        /// <summary>
        /// Runs once before each group footer prints, so every group repopulates the same subreport
        /// instances reached through ReportSource. Each picture box is reassigned on every call,
        /// either to a chart or to a fallback image, so that one test's charts do not carry into
        /// the next group. The caption block sits in one try, so an exception on any caption
        /// silently skips the captions after it.
        /// </summary>
        private void GroupFooter1_BeforePrint(object sender, PrintEventArgs e)
        {
            // GetCurrentRow returns the row the report is on, cast straight to DataRowView. A row
            // of another type would throw InvalidCastException here, outside any try, while a null
            // passes through to the check below.
            DataRowView dataRowView = (DataRowView)GetCurrentRow();

            // With no current row nothing is touched, so the subreports keep the captions and
            // images set for the previous group.
            if (dataRowView == null)
                return;

            ////////////////////Label Text//////////////////////////////////

            try
            {
                ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrLabelDH.Visible = false;
                ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrLabelRH.Text = Utilities.TS.sDH;
                ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrLabelWiremap.Visible = true;
                ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrLabelInsertionLoss.Visible = true;


                ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrLabelWiremap.Text = DataSourceHelper.GetTranslatedTestTypeName("Wiremap");
                ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrLabelInsertionLoss.Text = DataSourceHelper.GetTranslatedTestTypeName("Insertion Loss");


                ((SubTestsCharts)xrSubreportReturnLoss.ReportSource).xrLabelSubTestName.Text = DataSourceHelper.GetTranslatedTestTypeName("Return Loss");
                ((SubTestsCharts)xrSubreportNEXT.ReportSource).xrLabelSubTestName.Text = DataSourceHelper.GetTranslatedTestTypeName("NEXT");
                ((SubTestsCharts)xrSubreportACRN.ReportSource).xrLabelSubTestName.Text = DataSourceHelper.GetTranslatedTestTypeName("ACR-N");
                ((SubTestsCharts)xrSubreportACRF.ReportSource).xrLabelSubTestName.Text = DataSourceHelper.GetTranslatedTestTypeName("ACR-F");
                ((SubTestsCharts)xrSubreportPSNEXT.ReportSource).xrLabelSubTestName.Text = DataSourceHelper.GetTranslatedTestTypeName("PS NEXT");
                ((SubTestsCharts)xrSubreportPSACRN.ReportSource).xrLabelSubTestName.Text = DataSourceHelper.GetTranslatedTestTypeName("PS ACR-N");
                ((SubTestsCharts)xrSubreportPSACRF.ReportSource).xrLabelSubTestName.Text = DataSourceHelper.GetTranslatedTestTypeName("PS ACR-F");
            }
            catch { }

            // PDFWithPreview draws every image from the project data. Any other _pdfType takes the
            // else branch, which reads stored bytes from _dataSet: the wiremap by TestID from the
            // Wiremap table, and each chart from SubTests by TestID, TestTypeID and HeadTypeID,
            // where HeadTypeID 0 feeds the DH box and 1 feeds the RH box. There a missing row
            // gives null through FirstOrDefault()?., and since that branch has no try, any
            // exception leaves the event.
            if (_pdfType == PDFType.PDFWithPreview)
            {
                /////////////////////////////////////Initialize Image ///////////////////////////////////////////
                try
                {
                    ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                    // The wiremap drawing is requested only when "Wiremap" is in _validSubTests.
                    // It is built from the project, the current row and _wiremapType, and the
                    // returned bytes become the DH image, which replaces the fallback set on the
                    // line above.
                    if (_validSubTests.Contains("Wiremap"))
                        ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrPictureBoxDH.Image = ImageHelper.ByteArrayToImage(DataSourceHelper.GetLantekWireMapImage((Project)ReportDataSourceHelper.Project, dataRowView.Row, _wiremapType));

                    // If the conversion gives null, the fallback image is put back, so a null
                    // result does not leave the wiremap box blank.
                    if (((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrPictureBoxDH.Image == null) ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                }
                catch { }

                ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportReturnLoss.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportReturnLoss.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportNEXT.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportNEXT.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportACRN.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportACRN.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportACRF.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportACRF.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportPSNEXT.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportPSNEXT.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportPSACRN.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportPSACRN.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportPSACRF.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                ((SubTestsCharts)xrSubreportPSACRF.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                // When TestHasCharts is false no chart is drawn, and all fourteen chart boxes keep
                // the fallback image set just above. The order matters: the fallbacks must be
                // assigned before this check so that skipped or failed subtests still show an
                // image.
                if (TestHasCharts)
                {
                    /////////////////////////////////////Generate Charts ///////////////////////////////////////////
                    try
                    {
                        // Insertion Loss shares a subreport with the wiremap. Its single chart
                        // goes to the RH box because the DH box already holds the wiremap image.
                        if (_validSubTests.Contains("Insertion Loss"))
                        {
                            // _currentCharts and CH are class fields reused by every subtest
                            // block. Each block replaces both before use, so chart bytes from an
                            // earlier block never reach a later block's picture boxes.
                            _currentCharts = new byte[2][];
                            CH = new ChartDataSourceHelper();
                            // Arguments common to the plain chart calls: the row's TestID, the
                            // subtest's DB id from ChartViewer, and StartFreq and StopFreq turned
                            // into indexes by freqToIndex. Then come the subtest's maximum pair
                            // count, _chartType, null where the ACR blocks pass prebuilt ZedGraph
                            // controls, and that subtest's valid IDs. Only element 0 of the result
                            // is shown, and a null result sets the box to null rather than to the
                            // fallback.
                            _currentCharts = CH.GetChartImage((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), _chartType, null, GetSubTestValidIDsBeforeRelevance("Insertion Loss"), true, true, false);
                            ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrPictureBoxRH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[0]);
                        }
                        else
                            ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                    }
                    catch { }
                    // Each subtest has its own try, so an exception while charting one subtest
                    // leaves its boxes with the image they held, usually the fallback, and the
                    // later subtests still render.
                    try
                    {
                        // Return Loss and the subtests after it produce two images: element 0 goes
                        // to the DH box and element 1 to the RH box.
                        if (_validSubTests.Contains("Return Loss"))
                        {
                            _currentCharts = new byte[2][];
                            CH = new ChartDataSourceHelper();
                            // The call has the same shape as the Insertion Loss call, keyed by
                            // "Return Loss" for the DB id, pair count and valid IDs.
                            _currentCharts = CH.GetChartImage((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("Return Loss"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Return Loss"), _chartType, null, GetSubTestValidIDsBeforeRelevance("Return Loss"), true, true, false);
                            ((SubTestsCharts)xrSubreportReturnLoss.ReportSource).xrPictureBoxDH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[0]);
                            ((SubTestsCharts)xrSubreportReturnLoss.ReportSource).xrPictureBoxRH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[1]);
                        }
                        else
                        {
                            ((SubTestsCharts)xrSubreportReturnLoss.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                            ((SubTestsCharts)xrSubreportReturnLoss.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                        }
                    }
                    catch { }
                    try
                    {
                        // NEXT is charted directly by its own name, with no prebuilt controls
                        // passed in.
                        if (_validSubTests.Contains("NEXT"))
                        {
                            _currentCharts = new byte[2][];
                            CH = new ChartDataSourceHelper();
                            _currentCharts = CH.GetChartImage((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("NEXT"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("NEXT"), _chartType, null, GetSubTestValidIDsBeforeRelevance("NEXT"), true, true, false);
                            ((SubTestsCharts)xrSubreportNEXT.ReportSource).xrPictureBoxDH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[0]);
                            ((SubTestsCharts)xrSubreportNEXT.ReportSource).xrPictureBoxRH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[1]);
                        }
                        else
                        {
                            ((SubTestsCharts)xrSubreportNEXT.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                            ((SubTestsCharts)xrSubreportNEXT.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                        }
                    }
                    catch { }

                    // ACR-N is not charted by its own DB id. It builds a pair of ZedGraph controls
                    // first, then renders the NEXT chart with those controls passed in, so the
                    // result combines both data sets.
                    try
                    {
                        if (_validSubTests.Contains("ACR-N"))
                        {
                            _currentCharts = new byte[2][];
                            CH = new ChartDataSourceHelper();
                            ZedGraph.ZedGraphControl[] zg = new ZedGraph.ZedGraphControl[2];
                            if (IsLanTEKI)
                            {
                                // The first Insertion Loss call uses _chartType, and its slot 0
                                // control is kept as zg[0].
                                zg = CH.GetCharts((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), _chartType, GetSubTestValidIDsBeforeRelevance("Insertion Loss"), true, true, false);
                                ZedGraph.ZedGraphControl[] zg2 = new ZedGraph.ZedGraphControl[2];
                                // The second call differs only in passing this.ChartType instead
                                // of _chartType. Its slot 0 control is the one used.
                                zg2 = CH.GetCharts((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), this.ChartType, GetSubTestValidIDsBeforeRelevance("Insertion Loss"), true, true, false);
                                // zg[1] is overwritten with the second call's first control, so
                                // the pair holds the slot 0 controls of both calls.
                                zg[1] = zg2[0];
                            }
                            else
                                zg = CH.GetCharts((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID(dataRowView["TestType"].ToString()), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("ACR-N"), _chartType, GetSubTestValidIDsBeforeRelevance("ACR-N"), true, true, false);

                            // A fresh helper is created before rendering, as every block does
                            // before its chart call.
                            CH = new ChartDataSourceHelper();
                            _currentCharts = CH.GetChartImage((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("NEXT"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("NEXT"), _chartType, zg, GetSubTestValidIDsBeforeRelevance(IsLanTEKI ? "Insertion Loss" : "ACR-N"), true, true, false);

                            // The controls are disposed only after GetChartImage has finished with
                            // them, because they are passed into that call. Disposing them before
                            // the render would give it released controls.
                            zg[0].Dispose();
                            zg[1].Dispose();
                            // Clearing the local drops the last reference to the disposed array
                            // before the image assignments below.
                            zg = null;

                            ((SubTestsCharts)xrSubreportACRN.ReportSource).xrPictureBoxDH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[0]);
                            ((SubTestsCharts)xrSubreportACRN.ReportSource).xrPictureBoxRH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[1]);
                        }
                        else
                        {
                            ((SubTestsCharts)xrSubreportACRN.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                            ((SubTestsCharts)xrSubreportACRN.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                        }
                    }
                    catch { }
                    // ACR-F, like NEXT, is charted by its own name with no prebuilt controls.
                    try
                    {
                        // If "ACR-F" is not valid for this test, both boxes get the fallback
                        // image, the same as the earlier reset.
                        if (_validSubTests.Contains("ACR-F"))
                        {
                            _currentCharts = new byte[2][];
                            CH = new ChartDataSourceHelper();
                            // The same shape as the NEXT call, keyed by "ACR-F" throughout.
                            _currentCharts = CH.GetChartImage((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("ACR-F"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("ACR-F"), _chartType, null, GetSubTestValidIDsBeforeRelevance("ACR-F"), true, true, false);
                            ((SubTestsCharts)xrSubreportACRF.ReportSource).xrPictureBoxDH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[0]);
                            ((SubTestsCharts)xrSubreportACRF.ReportSource).xrPictureBoxRH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[1]);
                        }
                        else
                        {
                            ((SubTestsCharts)xrSubreportACRF.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                            ((SubTestsCharts)xrSubreportACRF.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                        }
                    }
                    catch { }
                    // PS NEXT is charted directly by its own name.
                    try
                    {
                        // The PS NEXT and PS ACR-N blocks call GetChartImage with the same PS NEXT
                        // DB id. They differ in that PS ACR-N passes prebuilt controls.
                        if (_validSubTests.Contains("PS NEXT"))
                        {
                            _currentCharts = new byte[2][];
                            CH = new ChartDataSourceHelper();
                            _currentCharts = CH.GetChartImage((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("PS NEXT"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("PS NEXT"), _chartType, null, GetSubTestValidIDsBeforeRelevance("PS NEXT"), true, true, false);
                            ((SubTestsCharts)xrSubreportPSNEXT.ReportSource).xrPictureBoxDH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[0]);
                            ((SubTestsCharts)xrSubreportPSNEXT.ReportSource).xrPictureBoxRH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[1]);
                        }
                        else
                        {
                            ((SubTestsCharts)xrSubreportPSNEXT.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                            ((SubTestsCharts)xrSubreportPSNEXT.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                        }
                    }
                    catch { }
                    // PS ACR-N follows the ACR-N pattern, with PS NEXT as the rendered chart.
                    try
                    {
                        // When "PS ACR-N" is not valid, both boxes get the fallback image.
                        if (_validSubTests.Contains("PS ACR-N"))
                        {
                            _currentCharts = new byte[2][];
                            ZedGraph.ZedGraphControl[] zg = new ZedGraph.ZedGraphControl[2];
                            CH = new ChartDataSourceHelper();
                            zg = new ZedGraph.ZedGraphControl[2];

                            {
                                zg = CH.GetCharts((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), _chartType, GetSubTestValidIDsBeforeRelevance("Insertion Loss"), true, true, false);
                                ZedGraph.ZedGraphControl[] zg2 = new ZedGraph.ZedGraphControl[2];
                                zg2 = CH.GetCharts((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), this.ChartType, GetSubTestValidIDsBeforeRelevance("Insertion Loss"), true, true, false);
                                // Slot 1 takes the second call's first control, so both controls
                                // come from slot 0 of their calls.
                                zg[1] = zg2[0];
                            }
                            CH = new ChartDataSourceHelper();
                            // The PS NEXT chart is rendered with zg passed in. The valid IDs
                            // always come from "Insertion Loss", consistent with how zg was built.
                            _currentCharts = CH.GetChartImage((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("PS NEXT"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("PS NEXT"), _chartType, zg, GetSubTestValidIDsBeforeRelevance("Insertion Loss"), true, true, false);

                            // The controls are disposed only after the render that uses them has
                            // returned.
                            zg[0].Dispose();
                            zg[1].Dispose();
                            zg = null;

                            ((SubTestsCharts)xrSubreportPSACRN.ReportSource).xrPictureBoxDH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[0]);
                            ((SubTestsCharts)xrSubreportPSACRN.ReportSource).xrPictureBoxRH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[1]);
                        }
                        else
                        {
                            ((SubTestsCharts)xrSubreportPSACRN.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                            ((SubTestsCharts)xrSubreportPSACRN.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                        }
                    }
                    catch { }
                    // PS ACR-F, the last subtest, is charted by its own name with no prebuilt
                    // controls.
                    try
                    {
                        // When "PS ACR-F" is not in _validSubTests, both boxes fall back to the
                        // first image of imageCollection.
                        if (_validSubTests.Contains("PS ACR-F"))
                        {
                            // The field is replaced before the call, so a failed call cannot leave
                            // PS ACR-N's bytes in _currentCharts.
                            _currentCharts = new byte[2][];
                            CH = new ChartDataSourceHelper();
                            // The same shape as the other direct calls, keyed by "PS ACR-F" for
                            // the DB id, pair count and valid IDs.
                            _currentCharts = CH.GetChartImage((Project)ReportDataSourceHelper.Project, (int)dataRowView["TestID"], ChartViewer.GetSubTestDBID("PS ACR-F"), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(dataRowView["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("PS ACR-F"), _chartType, null, GetSubTestValidIDsBeforeRelevance("PS ACR-F"), true, true, false);
                            ((SubTestsCharts)xrSubreportPSACRF.ReportSource).xrPictureBoxDH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[0]);
                            ((SubTestsCharts)xrSubreportPSACRF.ReportSource).xrPictureBoxRH.Image = _currentCharts == null ? null : ImageHelper.ByteArrayToImage(_currentCharts[1]);
                        }
                        else
                        {
                            ((SubTestsCharts)xrSubreportPSACRF.ReportSource).xrPictureBoxDH.Image = imageCollection.Images[0];
                            ((SubTestsCharts)xrSubreportPSACRF.ReportSource).xrPictureBoxRH.Image = imageCollection.Images[0];
                        }
                    }
                    catch { }
                }
            }
            else
            {
                ////////////////////DataViewer//////////////////////////////////

                /////////////////////////////////////Initialize Image ///////////////////////////////////////////

                ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrPictureBoxDH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["Wiremap"].Select("TestID=" + dataRowView["TestID"]).FirstOrDefault()?["Wiremap"] as byte[]);
                ((SubTestsCharts)xrSubreportWiremapInsertionLoss.ReportSource).xrPictureBoxRH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=3").FirstOrDefault()?["Chart"] as byte[]);

                ((SubTestsCharts)xrSubreportReturnLoss.ReportSource).xrPictureBoxDH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=2 And HeadTypeID=0").FirstOrDefault()?["Chart"] as byte[]);
                ((SubTestsCharts)xrSubreportReturnLoss.ReportSource).xrPictureBoxRH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=2 And HeadTypeID=1").FirstOrDefault()?["Chart"] as byte[]);

                ((SubTestsCharts)xrSubreportNEXT.ReportSource).xrPictureBoxDH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=1 And HeadTypeID=0").FirstOrDefault()?["Chart"] as byte[]);
                ((SubTestsCharts)xrSubreportNEXT.ReportSource).xrPictureBoxRH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=1 And HeadTypeID=1").FirstOrDefault()?["Chart"] as byte[]);

                ((SubTestsCharts)xrSubreportACRN.ReportSource).xrPictureBoxDH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=4 And HeadTypeID=0").FirstOrDefault()?["Chart"] as byte[]);
                ((SubTestsCharts)xrSubreportACRN.ReportSource).xrPictureBoxRH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=4 And HeadTypeID=1").FirstOrDefault()?["Chart"] as byte[]);

                ((SubTestsCharts)xrSubreportACRF.ReportSource).xrPictureBoxDH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=5 And HeadTypeID=0").FirstOrDefault()?["Chart"] as byte[]);
                ((SubTestsCharts)xrSubreportACRF.ReportSource).xrPictureBoxRH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=5 And HeadTypeID=1").FirstOrDefault()?["Chart"] as byte[]);

                ((SubTestsCharts)xrSubreportPSNEXT.ReportSource).xrPictureBoxDH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=6 And HeadTypeID=0").FirstOrDefault()?["Chart"] as byte[]);
                ((SubTestsCharts)xrSubreportPSNEXT.ReportSource).xrPictureBoxRH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=6 And HeadTypeID=1").FirstOrDefault()?["Chart"] as byte[]);

                ((SubTestsCharts)xrSubreportPSACRN.ReportSource).xrPictureBoxDH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=7 And HeadTypeID=0").FirstOrDefault()?["Chart"] as byte[]);
                ((SubTestsCharts)xrSubreportPSACRN.ReportSource).xrPictureBoxRH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=7 And HeadTypeID=1").FirstOrDefault()?["Chart"] as byte[]);

                ((SubTestsCharts)xrSubreportPSACRF.ReportSource).xrPictureBoxDH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=8 And HeadTypeID=0").FirstOrDefault()?["Chart"] as byte[]);
                ((SubTestsCharts)xrSubreportPSACRF.ReportSource).xrPictureBoxRH.Image = ImageHelper.ByteArrayToImage(_dataSet.Tables["SubTests"].Select("TestID=" + dataRowView["TestID"] + " And TestTypeID=8 And HeadTypeID=1").FirstOrDefault()?["Chart"] as byte[]);
            }
        }

        /// <summary>
        /// Exposes the page number label so code outside the report can reach it.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel PageLabel { get { return xrLabelPageNumber; } }

        /// <summary>
        /// Runs as the label is placed on each page, so the number reflects the page being built.
        /// </summary>
        private void xrLabelPageNumber_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {
            // The label shows the translated PageNumber caption followed by _startPageNumber plus
            // the page index. For example, with _startPageNumber 3, the page at PageIndex 2 shows
            // 5.
            xrLabelPageNumber.Text = Utilities.TS.PageNumber + ": " + (_startPageNumber + e.PageIndex);
            // The break flag is checked on every page, so setting
            // WaitForm2.AllProcessessShouldBreak halts document creation at the next page label
            // that prints.
            if (WaitForm2.AllProcessessShouldBreak)
                StopPageBuilding();
        }

        #endregion
    }
}

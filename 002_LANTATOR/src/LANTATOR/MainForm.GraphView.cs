/*
 * Keeps the test list box, the result tabs and the details panel of MainForm in step with
 * currentFolder and the selected test. UpdateGraphView rebuilds the list and restores the previous
 * selection. Selecting a row maps it back to a TestArray index through DGVsortedTestIDs, loads
 * that test's graph data and rebuilds the tabs with InitTestTabs. TestTabControl_Selected then
 * fills the selected tab. The methods share currentTestData, currentTestPos and bInitTabs;
 * bInitTabs stops tab changes made during a rebuild from running the per-tab processing.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Management;

using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace LANTATOR
{
    public partial class MainForm : Form
    {
        public void UpdateGraphView()
        {
            // With an empty folder the current test is dropped and every view is blanked instead.
            if (currentFolder.Count > 0)
            {
                UpdateTestListBox();

                // choose the previously selected test
                int pos = currentTestPos;
                if (pos >= TestListBox.Items.Count)
                    pos = TestListBox.Items.Count - 1;
                // SetSelected on the freshly cleared list normally raises SelectedIndexChanged,
                // which loads graph data and rebuilds the tabs before the lines below run.
                TestListBox.SetSelected(pos, true);

                List<int> sortedTestIDs = DGVsortedTestIDs();

                // An empty sort list means rows are in TestArray order; otherwise row i shows
                // TestArray[sortedTestIDs[i]], so with {4,0,2} row 1 is TestArray[0].
                if (sortedTestIDs.Count == 0)
                    currentTestData = currentFolder.TestArray[pos];
                else
                    currentTestData = currentFolder.TestArray[sortedTestIDs[pos]];
                testDetailsBoxDraw();
            }
            else
            {
                currentTestData = null;
                ClearDataGraphView();
            }
        }

        public void UpdateTestListBox()
        {
            // BeginUpdate and EndUpdate bracket the refill so the list repaints once rather than
            // once per item.
            TestListBox.BeginUpdate();
            TestListBox.Items.Clear();
            List<int> sortedTestIDs = DGVsortedTestIDs();
            if (sortedTestIDs.Count == 0)
            {
                foreach (TEST_DATA item in currentFolder.TestArray)
                {
                    TEST_DATA testData = item;
                    // The item text is the test name followed directly by the numeric TestResult
                    // text, with no separator.
                    TestListBox.Items.Add(testData.TestName + testData.TestResult.ToString());
                }
            }
            else
            {
                // Rows are added in sorted order so that a row index can be mapped back through
                // the same sortedTestIDs list.
                for (int ii = 0; ii < sortedTestIDs.Count; ii++)
                {
                    TEST_DATA testData = currentFolder.TestArray[sortedTestIDs[ii]];
                    TestListBox.Items.Add(testData.TestName + testData.TestResult.ToString());
                }
            }

            TestListBox.EndUpdate();
        }


        //Draw window details after test list box selection
        private void TestListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is selected, for example while the list is being cleared, so there is no row
            // to map.
            if (TestListBox.SelectedItem == null) return;

            currentTestPos = TestListBox.SelectedIndex;

            TEST_DATA testData;
            List<int> sortedTestIDs = DGVsortedTestIDs();
            if (sortedTestIDs.Count != 0)
                testData = currentFolder.TestArray[sortedTestIDs[TestListBox.SelectedIndex]];
            else
                testData = currentFolder.TestArray[TestListBox.SelectedIndex];

            // Graph data is read only when no test is loaded or the TestID differs, so reselecting
            // the same test does not reread it.
            if (currentTestData == null)
            {
                currentTestData = testData;
                currentTestData.readGraphData(this);
            }
            else if (testData.TestID != currentTestData.TestID)
            {
                currentTestData = null;
                currentTestData = testData;
                currentTestData.readGraphData(this);
            }
            testDetailsBoxDraw();

            // The tabs are rebuilt for the new test, and then the tab handler is called directly
            // with null arguments; during the rebuild bInitTabs made the handler skip its work.
            InitTestTabs();
            TestTabControl_Selected(sender, null);
        }

        private void ClearDataGraphView()
        {
            TestTabControl.Controls.Clear();
            TestListBox.Items.Clear();
            // currentTestData is null on this path from UpdateGraphView, so the details panel is
            // blanked too.
            testDetailsBoxDraw();
        }

        private void TestTabControl_Selected(object sender, TabControlEventArgs e)
        {
            // Skipped while InitTestTabs is adding tabs and while no tab exists.
            if (TestTabControl.SelectedTab != null && !bInitTabs)
            {
                if (currentTestData != null)
                {
                    // Each data section that is present gets its tabs processed; a test may carry
                    // more than one.
                    if (currentTestData.TP != null)
                        ProcessTPTabs();
                    if (currentTestData.Fiber != null)
                        ProcessFiberTabs();
                    if (currentTestData.Tdr != null)
                        ProcessTDRTabs();
                    if (currentTestData.ST != null)
                        ProcessSTTabs();
                }
                // Focus goes back to the list so the arrow keys keep stepping through tests.
                TestListBox.Focus();
            }
        }

        /// <summary>
        /// Requires currentTestData to be non-null, since its sections are read without a check.
        /// </summary>
        public void InitTestTabs()
        {
            // The control is hidden and its layout suspended so the tabs are not redrawn one by
            // one while they are removed and re-added.
            TestTabControl.SuspendLayout();
            TestTabControl.Visible = false;
            // The previously selected tab is kept so the same view stays open when moving to a
            // test that also has it.
            TabPage prevSelTab = TestTabControl.SelectedTab;
            bInitTabs = true;

            TestTabControl.Controls.Clear();

            if (currentTestData.TP != null)
            {

                // Adding the notes label and box here moves them from whatever tab held them
                // before, because a WinForms control has only one parent; the fiber tabs below do
                // the same.
                SummaryTab.Controls.Add(UserNoteslabel);
                SummaryTab.Controls.Add(UserNotesTextBox);
                TestTabControl.Controls.Add(SummaryTab);
                // AutoTestVec is a bit mask of the test groups that were run; each set bit adds
                // its tab.
                if ((currentTestData.TP.AutoTestVec & (uint)testGroupType.WIREMAP) != 0)
                {
                    TestTabControl.Controls.Add(WiremapTab1);
                    WiremapTab1.ImageIndex = (int)currentTestData.TP.WIREMAP.testResult;
                }
                if ((currentTestData.TP.AutoTestVec & (uint)testGroupType.RESISTANCE) != 0 ||
                    (currentTestData.TP.AutoTestVec & (uint)testGroupType.LENGTH) != 0 ||
                    (currentTestData.TP.AutoTestVec & (uint)testGroupType.CAPACITANCE) != 0 ||
                    (currentTestData.TP.AutoTestVec & (uint)testGroupType.IMPEDANCE) != 0 ||
                    (currentTestData.TP.AutoTestVec & (uint)testGroupType.DELAY) != 0  ||
                    (currentTestData.TP.AutoTestVec & (uint)testGroupType.HEADROOM) != 0 ) 
                    {
                    TestTabControl.Controls.Add(PairDataTab);
                    // A group that was not run counts as a pass, so only the groups that were run
                    // affect the icon.
                    string wmResult = (currentTestData.TP.AutoTestVec & (uint)testGroupType.RESISTANCE) == 0 ? TS.sPass : currentTestData.TP.RESISTANCE.GetResult;
                    string lengthResult = (currentTestData.TP.AutoTestVec & (uint)testGroupType.LENGTH) == 0 ? TS.sPass : currentTestData.TP.LENGTH.GetResult;
                    string capResult = (currentTestData.TP.AutoTestVec & (uint)testGroupType.CAPACITANCE) == 0 ? TS.sPass : currentTestData.TP.CAPACITANCE.GetResult;
                    string impedanceResult = (currentTestData.TP.AutoTestVec & (uint)testGroupType.IMPEDANCE) == 0 ? TS.sPass : currentTestData.TP.IMPEDANCE.GetResult;
                    string delayResult = (currentTestData.TP.AutoTestVec & (uint)testGroupType.DELAY) == 0 ? TS.sPass : currentTestData.TP.DELAY.GetResult;
                    string headroomResult = (currentTestData.TP.AutoTestVec & (uint)testGroupType.HEADROOM) == 0 ? TS.sPass : currentTestData.TP.HEADROOM.GetResult;

                    // Icon choice for the pair data tab: 0 if all pass, 2 if any is "*"+pass, 3 if
                    // any is "*"+fail, else 1. The "*"+pass check comes first, so a mix of
                    // "*"+pass and "*"+fail gives 2.
                    if (wmResult == TS.sPass && lengthResult == TS.sPass && capResult == TS.sPass && impedanceResult == TS.sPass && delayResult == TS.sPass && headroomResult == TS.sPass)
                        PairDataTab.ImageIndex = 0;
                    else if (wmResult == "*"+TS.sPass || lengthResult == "*" + TS.sPass || capResult == "*" + TS.sPass || impedanceResult == "*" + TS.sPass || delayResult == "*" + TS.sPass || headroomResult == "*" + TS.sPass)
                        PairDataTab.ImageIndex = 2;
                    else if (wmResult == "*" + TS.sFail || lengthResult == "*" + TS.sFail || capResult == "*" + TS.sFail || impedanceResult == "*" + TS.sFail || delayResult == "*" + TS.sFail || headroomResult == "*" + TS.sFail)
                        PairDataTab.ImageIndex = 3;
                    else
                        PairDataTab.ImageIndex = 1;
                }
                if ((currentTestData.TP.AutoTestVec & (uint)testGroupType.RETURNLOSS) != 0)
                {
                    TestTabControl.Controls.Add(ReturnLossTab);
                    // Each frequency-based tab takes its icon index from its own result object.
                    ReturnLossTab.ImageIndex = currentTestData.TP.RETURNLOSS.getTestResultImageIndex();
                }

                if ((currentTestData.TP.AutoTestVec & (uint)testGroupType.ATTEN) != 0)
                {
                    TestTabControl.Controls.Add(AttenuationTab);
                    AttenuationTab.ImageIndex = currentTestData.TP.ATTENUATION.getTestResultImageIndex();
                }

                if ((currentTestData.TP.AutoTestVec & (uint)testGroupType.NEXT) != 0)
                {
                    TestTabControl.Controls.Add(NextTab);
                    NextTab.ImageIndex = currentTestData.TP.NEXT.getTestResultImageIndex();
                }

                if ((currentTestData.TP.AutoTestVec & (uint)testGroupType.PSNEXT) != 0)
                {
                    TestTabControl.Controls.Add(PSNextTab);
                    PSNextTab.ImageIndex = currentTestData.TP.PSNEXT.getTestResultImageIndex();
                }

                if ((currentTestData.TP.AutoTestVec & (uint)testGroupType.ACR_N) != 0)
                {
                    TestTabControl.Controls.Add(ACRNTab);
                    ACRNTab.ImageIndex = currentTestData.TP.ACRN.getTestResultImageIndex();
                }

                if ((currentTestData.TP.AutoTestVec & (uint)testGroupType.PSACR_N) != 0)
                {
                    TestTabControl.Controls.Add(PSACRNTab);
                    PSACRNTab.ImageIndex = currentTestData.TP.PSACRN.getTestResultImageIndex();
                }

                if ((currentTestData.TP.AutoTestVec & (uint)testGroupType.ACR_F) != 0)
                {
                    TestTabControl.Controls.Add(ACRFTab);
                    ACRFTab.ImageIndex = currentTestData.TP.ACRF.getTestResultImageIndex();
                }

                if ((currentTestData.TP.AutoTestVec & (uint)testGroupType.PSACR_F) != 0)
                {
                    TestTabControl.Controls.Add(PSACRFTab);
                    PSACRFTab.ImageIndex = currentTestData.TP.PSACRF.getTestResultImageIndex();
                }
            }

            if (currentTestData.Fiber != null)
            {
                // The power meter test type gets its own tab; every other fiber test uses
                // Fibertab1, and both carry the notes controls.
                if (currentTestData.TestType == "FiberTEK FDX Power Meter")
                {
                    FiberPower.Controls.Add(UserNoteslabel);
                    FiberPower.Controls.Add(UserNotesTextBox);
                    TestTabControl.Controls.Add(FiberPower);
                    FiberPower.ImageIndex = (int)currentTestData.Fiber.testResult;
                }
                else
                {
                    Fibertab1.Controls.Add(UserNoteslabel);
                    Fibertab1.Controls.Add(UserNotesTextBox);
                    TestTabControl.Controls.Add(Fibertab1);
                    Fibertab1.ImageIndex = (int)currentTestData.Fiber.testResult;
                }
            }
            if (currentTestData.Tdr != null)
            {
                TestTabControl.Controls.Add(TDRtab);
                // A TDR record on channel 5 is labelled as Fiber; any other channel is labelled
                // TDR.
                if (currentTestData.Tdr.Channel == 5)
                    TDRtab.Text = TS.Fiber;
                else
                    TDRtab.Text = TS.TDR;
            }

            // The ST tabs are added after all other sections.
            InitSTTabs();

            // If the new test lacks the previously selected tab, the first tab is shown.
            if (TestTabControl.Contains(prevSelTab))
                TestTabControl.SelectedTab = prevSelTab;
            else
                TestTabControl.SelectedIndex = 0;
            // The flag is cleared only after the selection is set, so the selection changes made
            // above did not trigger tab processing.
            bInitTabs = false;

            TestTabControl.Visible = true;
            // Layout is resumed without an immediate pass, and then PerformLayout runs a single
            // layout of the rebuilt tab set.
            TestTabControl.ResumeLayout(false);
            TestTabControl.PerformLayout();
        }

        private void testDetailsBoxDraw()
        {
            // Fills every field from the current test, or clears them all when there is none.
            if (currentTestData != null)
            {
                TestNameTextBox.Text = currentTestData.TestName;
                TestTypeTextBox.Text = currentTestData.TestType;
                CableNameTextBox.Text = currentTestData.CableName;
                ManufacturerTextBox.Text = currentTestData.ManufacturerCableName;
                TesterTextBox.Text = currentTestData.Tester;
                DateTimeTextBox.Text = Utilities.formatdateTimeString( currentTestData.DateTime );
                TestStdTextBox.Text = currentTestData.TestStandard;
                FreqTextBox.Text = currentTestData.FreqRange;
                CompanyTextBox.Text = currentTestData.CompanyName;
                ContractorTextBox.Text = currentTestData.ContractorName;
                OperatorTextBox.Text = currentTestData.OperatorName;
                FWVersionTextBox.Text = currentTestData.FWVersion;
                // ST tests show only the adapter description; others show the adapter ID, a comma,
                // then the description. Both read HardwareInfo[0], so that entry must exist.
                if (currentTestData.ST != null)
                    AdapterTextBox.Text = currentTestData.Header.HardwareInfo[0].AdapterDescription;
                else
                    AdapterTextBox.Text = currentTestData.Header.HardwareInfo[0].AdapterID.ToString() + ", " +
                                      currentTestData.Header.HardwareInfo[0].AdapterDescription;

                // Only a TestResult of 1 shows as a failure in red with a cross; any other value
                // shows as a pass in green with a check.
                if (currentTestData.TestResult == 1)
                {
                    TestResultTextBox.ForeColor = System.Drawing.Color.Red;
                    TestResultTextBox.Text = TS.sFail;
                    TestResultPictureBox.Image = global::LANTATOR.Properties.Resources.cross3;
                }
                else
                {
                    TestResultTextBox.ForeColor = System.Drawing.Color.Green;
                    TestResultTextBox.Text = TS.sPass;
                    TestResultPictureBox.Image = global::LANTATOR.Properties.Resources.check3;
                }

            }
            else
            {
                TestNameTextBox.Clear();
                TestTypeTextBox.Clear();
                CableNameTextBox.Clear();
                ManufacturerTextBox.Clear();
                TesterTextBox.Clear();
                DateTimeTextBox.Clear();
                TestStdTextBox.Clear();
                FreqTextBox.Clear();
                CompanyTextBox.Clear();
                ContractorTextBox.Clear();
                OperatorTextBox.Clear();
                FWVersionTextBox.Clear();
                AdapterTextBox.Clear();
                TestResultTextBox.Clear();
                // The cleared state still shows the cross image rather than an empty picture.
                TestResultPictureBox.Image = global::LANTATOR.Properties.Resources.cross3;
            }

        }

        /// <summary>
        /// Refreshes only the editable fields after they change, without redrawing the rest of the
        /// panel.
        /// </summary>
        private void updateEditDetails()
        {
            if (currentTestData == null)
                return;
            TestNameTextBox.Text = currentTestData.TestName;
            CompanyTextBox.Text = currentTestData.CompanyName;
            ContractorTextBox.Text = currentTestData.ContractorName;
            OperatorTextBox.Text = currentTestData.OperatorName;
            // The notes box is refilled only when the Summary tab is selected, the only tab on the
            // TP path that holds the notes controls.
            if (TestTabControl.SelectedTab == SummaryTab)
                UserNotesTextBox.Text = currentTestData.UserNotes;
        }

    }
}

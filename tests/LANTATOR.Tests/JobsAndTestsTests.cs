using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using ZedGraphControl = ZedGraph.ZedGraphControl;

namespace LANTATOR.Tests
{
    // Jobs 4-9 as a user runs them in the main window: the job tree (JobsExplorer and its popup
    // menu), the tests of a job and their details (GridViewer, the old test view), bulk edit and
    // test copy/paste/delete through the Edit menu; then the rules those rest on.
    [Collection("MainWindow")]
    public class JobsAndTestsTests : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "jt-" + Guid.NewGuid().ToString("N"));
        private readonly bool feet = Utilities.bIsFeet;
        private MainForm main;

        public JobsAndTestsTests()
        {
            if (Utilities.TS == null)
                Utilities.TS = new TranslatedStrings();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            if (main != null && !main.IsDisposed)
            {
                main.mruMenu.GetFiles().Where(f => f.StartsWith(dir)).ToList().ForEach(main.mruMenu.RemoveFile);
                main.mruMenu.SaveToRegistry();
                main.Close();
            }
            Utilities.bIsFeet = feet;
            Clipboard.Clear();
            Directory.Delete(dir, true);
        }

        private static TranslatedStrings TS
        {
            get { return Utilities.TS; }
        }

        private static object Member(object owner, string name)
        {
            return owner.GetType().GetField(name, Members).GetValue(owner);
        }

        private static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
        }

        // A project of two jobs made as an import makes it (LRSProject.AddToFolder), open in the
        // main window as SplashScreen1 shows it; with signalTek, the SignalTEK report is imported
        // as File ▸ Import SignalTEK does.
        private void Start(bool signalTek = false)
        {
            string path = Path.Combine(dir, "P.sdf");
            LRSProject project = new LRSProject(path, (MainForm)null);
            Assert.True(project.CreateFolders("JOB1,JOB2"));
            foreach (string file in new[] { "TP-LT2-001.LT2", "TDR-001.LT2" })
                Assert.True(project.AddToFolder("JOB1", Data(file), false));
            Assert.True(project.AddToFolder("JOB2", Data("FIBER-001.LT2"), false));
            project.Close();
            main = new MainForm();
            main.Show();
            Application.DoEvents();
            Assert.Equal(MainForm.fileError.Success, main.OpenProject(path));
            if (signalTek)
            {
                Assert.True(new LRSFolder("ST").ImportTests(SignalTEKFileReader.GetXMLDocument(Path.Combine("data", "SIGNALTEK-REPORT.xml")), main));
                Call(main, "RefreshProject");
            }
        }

        private static FileInfo Data(string file)
        {
            return new FileInfo(Path.Combine("data", file));
        }

        private JobsExplorer Explorer
        {
            get { return (JobsExplorer)Member(main, "jobsExplorer"); }
        }

        private TreeList Tree
        {
            get { return (TreeList)Member(Explorer, "tlJobs"); }
        }

        private GridViewer Viewer
        {
            get { return (GridViewer)Member(main, "gridViewer"); }
        }

        private GridView Tests
        {
            get { return Viewer.TestDetailGridMasterView; }
        }

        private TreeListNode Node(string caption)
        {
            return Tree.FindNode(n => n.GetDisplayText(0) == caption);
        }

        // The captions of the nodes under node, each followed by its own children in brackets.
        private static string Shape(TreeListNodes nodes)
        {
            return string.Join(" ", nodes.Cast<TreeListNode>().Select(n => n.GetDisplayText(0) + (n.Nodes.Count > 0 ? "[" + Shape(n.Nodes) + "]" : "")));
        }

        private void Select(string caption)
        {
            Node(caption).Selected = true;
            Application.DoEvents();
        }

        private int TestCount(string job)
        {
            return Convert.ToInt32(Node(job).GetValue(1));
        }

        private List<string> TestNames()
        {
            return Enumerable.Range(0, Tests.DataRowCount).Select(i => (string)Tests.GetRowCellValue(i, "TestName")).OrderBy(n => n).ToList();
        }

        // The rows picked in the test list as a click on their check boxes does.
        private void SelectTests(params string[] names)
        {
            DataGridView grid = (DataGridView)Member(Tests, "grid");
            grid.ClearSelection();
            for (int i = 0; i < Tests.DataRowCount; i++)
                grid.Rows[i].Selected = names.Contains((string)Tests.GetRowCellValue(i, "TestName"));
        }

        private void Click(string item)
        {
            ((ToolStripItem)Member(main, item)).PerformClick();
            Application.DoEvents();
        }

        // The node's popup menu as a right click on it builds it: item captions, a submenu's
        // items as "menu > item".
        private Dictionary<string, ToolStripMenuItem> Popup(string caption)
        {
            return Popup(Node(caption));
        }

        private Dictionary<string, ToolStripMenuItem> Popup(TreeListNode node)
        {
            object menu = Activator.CreateInstance(typeof(TreeListNodeMenu), Members, null, new object[] { node }, null);
            object args = Activator.CreateInstance(typeof(PopupMenuShowingEventArgs), Members, null, new object[] { menu }, null);
            Call(Explorer, "treeList_PopupMenuShowing", Tree, args);
            Dictionary<string, ToolStripMenuItem> items = new Dictionary<string, ToolStripMenuItem>();
            foreach (DXMenuItem item in ((DXSubMenuItem)menu).Items)
            {
                ToolStripMenuItem shown = (ToolStripMenuItem)typeof(DXMenuItem).GetMethod("CreateMenuItem", Members).Invoke(item, null);
                items[shown.Text] = shown;
                foreach (ToolStripMenuItem child in shown.DropDownItems)
                    items[shown.Text + " > " + child.Text] = child;
            }
            return items;
        }

        private void PopupClick(string caption, string item, params Action<Form>[] answers)
        {
            ToolStripMenuItem menuItem = Popup(caption)[item];
            Assert.True(menuItem.Enabled, item);
            Dialogs(() => menuItem.PerformClick(), answers);
        }

        // Runs action while a timer answers the modal dialogs it opens, in turn; each must come.
        // Returns the texts of the message boxes among them.
        private static List<string> Dialogs(Action action, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            List<Form> seen = new List<Form>();
            List<string> messages = new List<string>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !seen.Contains(f));
                    if (form == null || queue.Count == 0)
                        return;
                    seen.Add(form);
                    FieldInfo text = form.GetType().GetField("msgbox_text", Members);
                    if (text != null)
                        messages.Add((string)text.GetValue(form));
                    queue.Dequeue()(form);
                };
                timer.Start();
                action();
                Application.DoEvents();
            }
            Assert.Empty(queue);
            return messages;
        }

        private static void Yes(Form form)
        {
            form.DialogResult = DialogResult.Yes;
        }

        private static void No(Form form)
        {
            form.DialogResult = DialogResult.No;
        }

        private static void Ok(Form form)
        {
            form.DialogResult = DialogResult.OK;
        }

        // The job name typed into the name prompt, then OK.
        private static Action<Form> Type(string text)
        {
            return form =>
            {
                form.Controls.OfType<TextBox>().Single().Text = text;
                form.AcceptButton.PerformClick();
            };
        }

        [Fact]
        public void JobTreeShowsJobsTestCountsTesterIconsAndTotal()
        {
            Start(signalTek: true);

            Assert.Equal("P[JOB1 JOB2 ST] " + TS.Wastebasket, Shape(Tree.Nodes));
            Assert.Equal(new[] { 2, 1, 2 }, new[] { TestCount("JOB1"), TestCount("JOB2"), TestCount("ST") });
            // The icon of the tester of the job's tests: LANTEK II, SignalTEK.
            Assert.Equal(new[] { 2, 2, 4 }, new[] { Node("JOB1").StateImageIndex, Node("JOB2").StateImageIndex, Node("ST").StateImageIndex });
            Control footer = (Control)Member(Tree, "footer");
            Assert.Equal("5", footer.Text.Trim());

            // Tests that came in meanwhile show after Refresh.
            Assert.True(main.currentProject.AddToFolder("JOB2", Data("TP-LT2-001.LT2"), false));
            ((DevExpress.XtraBars.BarButtonItem)Member(Explorer, "barButtonItem10")).PerformClick();
            Assert.Equal(2, TestCount("JOB2"));
            Assert.Equal("6", footer.Text.Trim());
        }

        [Fact]
        public void JobsAreAddedRenamedCopiedMovedRemovedAndDeletedFromThePopupMenu()
        {
            Start();
            PopupClick("P", TS.AddJob2, Type("SITE"));
            PopupClick("SITE", TS.Add + " > " + TS.Building, Type("B1"));
            PopupClick("B1", TS.Rename, Type("B2"));
            Assert.Equal(3, main.currentProject.getFolder(int.Parse(Explorer.SelectedJobID)).FolderTypeID);

            // Copy JOB1 into B2 (with its tests); cut JOB2 and paste it into SITE (a move).
            PopupClick("JOB1", TS.Copy);
            PopupClick("B2", TS.Paste);
            PopupClick("JOB2", TS.Cut);
            PopupClick("SITE", TS.Paste);
            Assert.Equal("P[JOB1 SITE[JOB2 B2[JOB1]]] " + TS.Wastebasket, Shape(Tree.Nodes));
            Assert.Equal(2, Convert.ToInt32(Node("B2").Nodes[0].GetValue(1)));
            Assert.Equal(5, main.currentProject.GetTotalTestCount());

            // The parent trail names B2's parents and goes up to SITE.
            string trail = TS.ParentTrail + " > SITE [P]";
            PopupClick("B2", trail);
            Assert.Equal("SITE", Tree.FocusedNode.GetDisplayText(0));

            // Remove sends SITE with what it holds to the wastebasket; Delete takes it out of the project.
            PopupClick("SITE", TS.Remove, Yes);
            Assert.Equal("P[JOB1] " + TS.Wastebasket + "[SITE[JOB2 B2[JOB1]]]", Shape(Tree.Nodes));
            PopupClick("SITE", TS.DelFromPrj, Yes);
            Assert.Equal("P[JOB1] " + TS.Wastebasket, Shape(Tree.Nodes));
            Assert.Equal(2, main.currentProject.GetTotalTestCount());
        }

        [Fact]
        public void SelectingAJobShowsItsSummaryAndTheGridLayoutIsKept()
        {
            Start();
            Select("JOB1");
            Assert.Equal(new[] { "TDR-001", "TP-LT2-001" }, TestNames());
            Assert.Equal(SplitPanelVisibility.Both, Viewer.SplitContainer.PanelVisibility);
            DataRow twistedPair = ((DataTable)Viewer.SummaryGrid.DataSource).Rows[0];
            // The TDR test of twisted pair passes, the TP test fails NEXT.
            Assert.Equal(new object[] { 1, 1, 2 }, new[] { twistedPair["Pass"], twistedPair["Fail"], twistedPair["Total"] }.Select(Convert.ToInt32).Cast<object>());

            // The project and the wastebasket have no tests to show.
            foreach (string node in new[] { "P", TS.Wastebasket })
            {
                Select("JOB1");
                Select(node);
                Assert.Null(Viewer.TestDetailsGrid.DataSource);
                Assert.Equal(SplitPanelVisibility.Panel2, Viewer.SplitContainer.PanelVisibility);
            }

            // A column the user hid stays hidden in the next session; Options ▸ DefaultCols shows it again.
            Tests.Columns["CableName"].Visible = false;
            main.Close();
            main = new MainForm();
            main.Show();
            Assert.False(Tests.Columns["CableName"].Visible);
            Click("gridColumnsToolStripMenuItem");
            Assert.True(Tests.Columns["CableName"].Visible);
        }

        private DataGridView Grid(BaseView view)
        {
            return (DataGridView)Member(view, "grid");
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }

        // The test's row expanded in the test list, on the detail tab relation.
        private BaseView Detail(string testName, int relation)
        {
            int row = Enumerable.Range(0, Tests.DataRowCount).Single(i => (string)Tests.GetRowCellValue(i, "TestName") == testName);
            Grid(Tests).CurrentCell = Grid(Tests).Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            if (!Tests.GetMasterRowExpanded(row))
                Tests.ExpandMasterRow(row);
            Find<TabControl>(Viewer).SelectedIndex = relation;
            Application.DoEvents();
            return Tests.GetDetailView(row, relation);
        }

        [Fact]
        public void ExpandedTestShowsItsTabsValuesChartsAndZoomedChart()
        {
            Start();
            Click("feetToolStripMenuItem");
            Select("JOB1");
            Assert.Equal(TS.None, ((ColumnView)Detail("TP-LT2-001", 2)).GetRowCellValue(0, "Faults"));
            GridView next = (GridView)Detail("TP-LT2-001", 4);
            TabControl tabs = Find<TabControl>(Viewer);
            Assert.Equal(new[] { "Summary 1", "Summary 2", "Wiremap", "Pair Data", "NEXT", "Return Loss", "Insertion Loss", "ACR-N", "ACR-F", "PS NEXT", "PS ACR-N", "PS ACR-F" },
                tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            // The measured parts' tabs carry their result's image; the rest none.
            Assert.Equal(new[] { 2, 3, 4, 5, 6 }, tabs.TabPages.Cast<TabPage>().Where(t => t.ImageKey != "").Select(t => tabs.TabPages.IndexOf(t)));
            // Pair Data passes when all its parts pass, though this test has no Headroom part.
            Assert.Equal("Pass", ((DataSet)Member(Viewer, "_selectedTestDataSet")).Tables["TabResults"].Select("TestType='Pair Data'")[0]["Result"]);

            // NEXT: six pair combinations at each end, the failing one first; a chart for each end.
            Assert.Equal(12, next.DataRowCount);
            Assert.Equal(new object[] { "7,8-3,6", "DH", "39.0dB @ 5.5MHz", "-1.0dB", "Fail" },
                new[] { "Pair", "HeadType", "WorstCaseValue", "Margin", "Result" }.Select(c => next.GetRowCellValue(0, c)));
            Assert.IsType<byte[]>(next.GetRowCellValue(0, "Chart"));
            Assert.IsType<byte[]>(next.GetRowCellValue(6, "Chart"));

            // The chart cell opens the zoomed chart: a curve for each pair and the limit.
            DataGridView grid = Grid(next);
            int chart = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == TS.ClickHereDetView).Index;
            string[] curves = null;
            Dialogs(() => typeof(DataGridView).GetMethod("OnCellClick", Members).Invoke(grid, new object[] { new DataGridViewCellEventArgs(chart, 6) }), form =>
            {
                Assert.IsType<ChartForm_TP>(form);
                Assert.Contains(TS.FarEnd, form.Text);
                curves = form.Controls.OfType<ZedGraphControl>().Single().GraphPane.CurveList.Where(c => c.Points.Count > 0).Select(c => c.Label.Text).ToArray();
                form.Close();
            });
            Assert.Equal(new[] { "7,8-3,6", "7,8-5,4", "7,8-1,2", "3,6-5,4", "3,6-1,2", "5,4-1,2", TS.Limit }, curves);

            // The old test view of the Graph view tab: the test's measurement tabs.
            ListBox list = (ListBox)Member(main, "TestListBox");
            list.ClearSelected();
            list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(i => i.StartsWith("TP-LT2-001"));
            TabControl measurements = (TabControl)Member(main, "TestTabControl");
            Assert.Equal(new[] { TS.Summary, TS.Wiremap, TS.PairData, TS.ReturnLoss, TS.Attenuation, TS.NEXT }, measurements.TabPages.Cast<TabPage>().Select(t => t.Text));
            // Its summary: the shortest pair's length in feet, the largest resistance in ohms.
            DataGridView summary = (DataGridView)Member(main, "summaryDataGridView");
            Assert.Equal(new[] { "147.6 ft.", "8.7 ohms" }, summary.Rows.Cast<DataGridViewRow>().Skip(1).Take(2).Select(r => r.Cells[2].Value));
        }

        [Fact]
        public void EditTestsChangesOnlyTheChosenJobsTests()
        {
            Start();
            // A job under JOB2 that has JOB1's name and a copy of its tests.
            LRSFolder sub = Explorer.CreateJob("JOB1", main.currentProject.getFolder("JOB2").FolderID, 0);
            Assert.True(main.currentProject.CreateFolderCopy(main.currentProject.FullDatabasePath, main.currentProject.getFolder("JOB1").FolderID, sub.ParentFolderID, sub.FolderID, 0, false));
            Explorer.InitJobList();
            TreeListNode subNode = Node("JOB2").Nodes[0];
            subNode.Selected = true;
            ToolStripMenuItem edit = Popup(subNode)[TS.EditTests];
            Dialogs(() => edit.PerformClick(), form =>
            {
                Assert.EndsWith("( JOB1 )", ((RadioButton)Member(form, "radioCurrentFolder")).Text);
                ((CheckBox)Member(form, "checkTestName")).Checked = true;
                ((TextBox)Member(form, "textBoxAlpha")).Text = "A";
                ((TextBox)Member(form, "textBoxNumeric")).Text = "07";
                ((CheckBox)Member(form, "checkCompany")).Checked = true;
                ((TextBox)Member(form, "CompanyTextBox")).Text = "NewCo";
                ((Button)Member(form, "OKbutton")).PerformClick();
            });

            // The tree shows the job again with its tests under their new names and company.
            Assert.Equal(sub.FolderID.ToString(), Explorer.SelectedJobID);
            Assert.Equal(new[] { "A07", "A08" }, TestNames());
            Assert.All(Enumerable.Range(0, 2), i => Assert.Equal("NewCo", Tests.GetRowCellValue(i, "CompanyName")));
            Select("JOB1");
            Assert.Equal(new[] { "TDR-001", "TP-LT2-001" }, TestNames());
        }

        [Fact]
        public void TestsAreCopiedCutPastedAndDeletedThroughTheEditMenu()
        {
            Start(signalTek: true);
            Select("JOB1");
            SelectTests("TP-LT2-001", "TDR-001");
            Click("copyToolStripMenuItem");
            Assert.Equal("IDCCOPYCSV|" + main.currentProject.FullDatabasePath + "|" + Explorer.SelectedJobID + "|1,2|Copy", Clipboard.GetText());

            Select("JOB2");
            Click("pasteToolStripMenuItem");
            Assert.Equal(new[] { "FIBER-001", "TDR-001", "TP-LT2-001" }, TestNames());
            Assert.Equal(3, TestCount("JOB2"));
            Assert.Equal(2, TestCount("JOB1"));

            // A SignalTEK test, cut: a LANTEK job refuses it; a new job takes it out of its job.
            Select("ST");
            SelectTests("ST-001");
            Click("CutToolStripButton");
            Select("JOB1");
            Assert.Equal(new[] { TS.TestAddOnlCompJobPlEnsure }, Dialogs(() => Click("PasteToolStripButton"), Ok));
            Assert.Equal(2, TestCount("JOB1"));
            PopupClick("P", TS.AddJob2, Type("NEW"));
            PopupClick("NEW", TS.Paste);
            Assert.Equal(new[] { "ST-001" }, TestNames());
            Assert.Equal(new[] { 1, 1 }, new[] { TestCount("NEW"), TestCount("ST") });

            // Delete asks first.
            Select("JOB2");
            SelectTests("FIBER-001");
            Assert.Equal(new[] { TS.AreYoSurDelSelTest }, Dialogs(() => Click("deleteToolStripMenuItem"), No));
            Assert.Equal(3, TestCount("JOB2"));
            Dialogs(() => Click("DelToolStripButton"), Yes);
            Assert.Equal(new[] { "TDR-001", "TP-LT2-001" }, TestNames());
            Assert.Equal(2, TestCount("JOB2"));
            Assert.Equal(0, main.currentProject.GetDataTable("SELECT ID FROM Fiber").Rows.Count);
        }

        // Pressing source's node and dragging it over target's, as DragOver sees it: the effect,
        // and the drop when it is allowed.
        private DragDropEffects Drag(string source, TreeListNode target)
        {
            TreeNode pressed = (TreeNode)Member(Node(source), "view");
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, pressed.Bounds.X + 3, pressed.Bounds.Y + pressed.Bounds.Height / 2, 0);
            typeof(TreeView).GetMethod("OnMouseDown", Members).Invoke(pressed.TreeView, new object[] { press });
            object payload = Call(Explorer, "CreateDragingObject", ((TreeListHitInfo)Member(Explorer, "_info")).Node);
            TreeNode shown = (TreeNode)Member(target, "view");
            Point point = shown.TreeView.PointToScreen(new Point(shown.Bounds.X + 3, shown.Bounds.Y + shown.Bounds.Height / 2));
            Cursor.Position = point;
            DragEventArgs e = new DragEventArgs(new DataObject(payload), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.None);
            Call(Explorer, "TlJobs_DragOver", Tree, e);
            DragDropEffects effect = e.Effect;
            if (effect == DragDropEffects.Move)
                Call(Explorer, "TlJobs_DragDrop", Tree, e);
            return effect;
        }

        [Fact]
        public void DraggedJobsGoOnlyToTheSameOrAShallowerLevelOutsideTheirSubtreeAndTheWastebasket()
        {
            Start();
            PopupClick("JOB1", TS.Add + " > " + TS.Building, Type("B"));
            PopupClick("JOB2", TS.Add + " > " + TS.Site, Type("S"));
            PopupClick("S", TS.Add + " > " + TS.Site, Type("S2"));
            PopupClick("P", TS.AddJob2, Type("GONE"));
            PopupClick("GONE", TS.Remove, Yes);

            // A generic folder (level 0) does not go under a building (level 3).
            Assert.Equal(DragDropEffects.None, Drag("JOB2", Node("B")));
            // A site does not go into its own subtree, a job not into the wastebasket nor onto a root.
            Assert.Equal(DragDropEffects.None, Drag("S", Node("S2")));
            Assert.Equal(DragDropEffects.None, Drag("B", Node("GONE")));
            Assert.Equal(DragDropEffects.None, Drag("B", Node("P")));
            Assert.Equal("P[JOB1[B] JOB2[S[S2]]] " + TS.Wastebasket + "[GONE]", Shape(Tree.Nodes));
            // A building goes under a site, though the site was the selected job.
            Select("S2");
            Assert.Equal(DragDropEffects.Move, Drag("B", Node("S2")));
            Assert.Equal("P[JOB1 JOB2[S[S2[B]]]] " + TS.Wastebasket + "[GONE]", Shape(Tree.Nodes));
        }

        [Fact]
        public void ATakenJobNameIsRefusedAndAskedAgain()
        {
            Start();
            // Names are compared whatever their case, among the jobs of one parent only.
            List<string> messages = Dialogs(() => Popup("P")[TS.AddJob2].PerformClick(), Type("job1"), Ok, Type("JOB3"));
            Assert.Equal(new[] { TS.ProvJobNamExisPlProvAnother }, messages);
            Assert.Equal("P[JOB1 JOB2 JOB3] " + TS.Wastebasket, Shape(Tree.Nodes));
            PopupClick("JOB3", TS.Add + " > " + TS.GenericFolder, Type("JOB1"));
            Assert.Equal("P[JOB1 JOB2 JOB3[JOB1]] " + TS.Wastebasket, Shape(Tree.Nodes));

            // Renaming to a sibling's name, or to the same name, asks again; cancel keeps the name.
            messages = Dialogs(() => Popup("JOB2")[TS.Rename].PerformClick(), Type("Job3"), Ok, form => form.Close());
            Assert.Equal(new[] { TS.ProvJobNamExistsPlProvAnother }, messages);
            messages = Dialogs(() => Popup("JOB2")[TS.Rename].PerformClick(), Type("JOB2"), Ok, form => form.Close());
            Assert.Equal(new[] { TS.ProvJobNamDiffPlProvAnother }, messages);
            Assert.Equal("P[JOB1 JOB2 JOB3[JOB1]] " + TS.Wastebasket, Shape(Tree.Nodes));
        }

        [Fact]
        public void WastebasketJobsOfferRestoreAndDeleteAndComeBackWithTheirSubJobs()
        {
            Start();
            PopupClick("JOB2", TS.Add + " > " + TS.GenericFolder, Type("SUB"));
            PopupClick("JOB2", TS.Remove, Yes);
            Assert.Equal("P[JOB1] " + TS.Wastebasket + "[JOB2[SUB]]", Shape(Tree.Nodes));
            Assert.Equal(new[] { TS.Restore, TS.DelFromPrj, TS.ParentTrail }, Popup("JOB2").Keys.Where(k => !k.Contains(" > ")));
            // Its tests still show, until No keeps it there.
            Assert.Equal(new[] { "FIBER-001" }, TestNames());
            Dialogs(() => Popup("JOB2")[TS.Restore].PerformClick(), No);
            Assert.Equal("P[JOB1] " + TS.Wastebasket + "[JOB2[SUB]]", Shape(Tree.Nodes));

            PopupClick("JOB2", TS.Restore, Yes);
            Assert.Equal("P[JOB1 JOB2[SUB]] " + TS.Wastebasket, Shape(Tree.Nodes));
            Assert.Equal("JOB2", Tree.FocusedNode.GetDisplayText(0));
            Assert.Equal(new[] { "FIBER-001" }, TestNames());
        }

        [Fact]
        public void UnitsConvertTheLengthsAndCapacitancesShownInPairData()
        {
            Start();
            Click("meterToolStripMenuItem");
            Select("JOB1");
            CardViewRows pairData = new CardViewRows(Detail("TP-LT2-001", 3));
            Assert.EndsWith("45.2 m.", pairData.Cell("Length", "7,8"));
            Assert.EndsWith("48.0 pf/m.", pairData.Cell("Capacitance", "7,8"));

            Click("feetToolStripMenuItem");
            Assert.EndsWith("148.30 ft", pairData.Cell("Length", "7,8"));
            Assert.EndsWith("<295.30 ft", pairData.Cell("Length", "Limit"));
            Assert.EndsWith("14.63 pf/ft", pairData.Cell("Capacitance", "7,8"));
            // Resistance has no length in it.
            Assert.EndsWith("8.5 ohms", pairData.Cell("DC Resistance", "7,8"));

            Click("meterToolStripMenuItem");
            Assert.EndsWith("45.20 m", pairData.Cell("Length", "7,8"));
        }

        // The rows of a pair data card view by their TestType.
        private class CardViewRows
        {
            private readonly BaseView view;

            public CardViewRows(BaseView view)
            {
                this.view = view;
            }

            public string Cell(string testType, string column)
            {
                ColumnView rows = (ColumnView)view;
                int row = Enumerable.Range(0, rows.DataRowCount).Single(i => Convert.ToString(rows.GetRowCellValue(i, "TestType")) == testType);
                return Convert.ToString(rows.GetRowCellValue(row, column));
            }
        }

        [Fact]
        public void SubTestRowsAndWiremapFaultsFollowTheirBits()
        {
            Start();
            // The NEXT pass and marginal bits of the near end's first four pair combinations:
            // pass, marginal pass, marginal fail, fail. Pin 3 open, pins 1 and 2 shorted at DH.
            main.currentProject.ExecuteQuery("UPDATE [NEXT] SET Pass_NE=12, Marginal_NE=6 WHERE ParentID=1", true);
            main.currentProject.ExecuteQuery("UPDATE Wiremap SET Thrumap3=0, NEShorts1=2, NEShorts2=1 WHERE ParentID=1", true);
            // A Headroom part that fails with no marginal bit.
            main.currentProject.ExecuteQuery("INSERT INTO Headroom (ID, ParentID, Value, [Limit], Pass, Marginal) VALUES (1, 1, 95, 0, 1, 0)", true);
            Select("JOB1");
            GridView next = (GridView)Detail("TP-LT2-001", 4);

            Assert.Equal(new object[] { "Pass", "*Pass", "*Fail", "Fail" }, Enumerable.Range(0, 4).Select(i => next.GetRowCellValue(i, "Result")));
            // The icons of Pass, *Pass, *Fail and Fail in the pass/fail image collection.
            byte[][] icons = new[] { 0, 2, 3, 1 }.Select(i => ImageHelper.ImageToByte(ImageHelper.ImageCollectionPassFail.Images[i])).ToArray();
            Assert.Equal(icons, Enumerable.Range(0, 4).Select(i => (byte[])next.GetRowCellValue(i, "ResultIcon")).ToArray());
            Assert.Equal(string.Join(Environment.NewLine, "1 = 2 " + TS.WmapShort + " ", "2 = 1 " + TS.WmapShort + " ", "3 = " + TS.WmapOpen + " "),
                ((ColumnView)Detail("TP-LT2-001", 2)).GetRowCellValue(0, "Faults"));
            Assert.Equal("Fail", ((DataSet)Member(Viewer, "_selectedTestDataSet")).Tables["TabResults"].Select("TestType='Pair Data'")[0]["Result"]);
        }
    }
}

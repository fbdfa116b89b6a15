using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using System.IO;
using System.Drawing;
using System.Data;
using DevExpress.Skins;

namespace LANTATOR
{
    /// <summary>
    /// Builds the explorer tree of a project from its folders table and keeps selection and layout
    /// state in static fields, so that state is shared by every instance.
    /// </summary>
    class JobsExplorerHelper
    {
        DevExpress.XtraTreeList.TreeList _treeList;
        LRSProject _project;
        DevExpress.Utils.ImageCollection _imgList;

        static string _selectedNodeTag = "";
        /// <summary>
        /// Created only once, by the first instance, and then shared by all later instances for
        /// SaveLayout and ResumeLayout.
        /// </summary>
        static MemoryStream _layoutStream;   //This layoutstream is static so that it can be called without instantiating the class.

        public JobsExplorerHelper(DevExpress.XtraTreeList.TreeList TreeList, LRSProject Project, DevExpress.Utils.ImageCollection ImageList)
        {
            _treeList = TreeList;
            _project = Project;
            _imgList = ImageList;
            _treeList.StateImageList = ImageList;

            if (_layoutStream == null)
                _layoutStream = new MemoryStream();   //Creates a MemoryStream 
            // Every editor is cancelled, so cells in the tree are never edited in place.
            _treeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(ShowingEdit);
            
            ConfigureStyle();

            Refresh();
        }

        private void ConfigureStyle()   //This function is used to set the design for the treelist control
        {
            //Used to set color to treelist lines.
            Skin skin = DevExpress.Skins.GridSkins.GetSkin(_treeList.LookAndFeel);
            skin.Properties[DevExpress.Skins.GridSkins.OptShowTreeLine] = true;

            //To set the view of the treelist and assign values to its properties
            _treeList.OptionsView.ShowRoot = true;
            _treeList.OptionsView.ShowIndentAsRowStyle = true;
            _treeList.OptionsView.ShowIndicator = false;
            _treeList.OptionsView.ShowColumns = false;
            _treeList.OptionsView.ShowHorzLines = true;
            _treeList.OptionsView.ShowVertLines = true;
            _treeList.OptionsView.AutoWidth = true;
            _treeList.OptionsView.ShowSummaryFooter = true;

            //To set the colors for the treelist
            _treeList.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            _treeList.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
            _treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            _treeList.Appearance.FocusedCell.Options.UseForeColor = true;

            _treeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.White;
            _treeList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;

            _treeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            _treeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            _treeList.OptionsSelection.MultiSelect = false;
            _treeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Flat;

            _treeList.OptionsMenu.EnableFooterMenu = false;
        }

        public void Refresh()
        {
            CreateSchema();
            CreateNodes();
            _treeList.ExpandAll();
        }

        private bool CreateSchema()   //Used to set the columns being used for the treelist
        {
            // Nodes are cleared before the columns are changed. Refresh then rebuilds them in
            // CreateNodes.
            _treeList.Nodes.Clear();
            _treeList.BeginUpdate();
            SetTestCountColumnWidth();
            _treeList.Columns[1].OptionsColumn.FixedWidth = true;

            // The footer sums column 1 over all nodes, not only visible ones. The "{0:0}" format
            // shows the total with no decimals.
            _treeList.Columns[1].SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Sum;
            _treeList.Columns[1].AllNodesSummary = true;
            _treeList.Columns[1].SummaryFooterStrFormat = "{0:0}";

            _treeList.Columns[0].Visible = true;   //Name column of the treelist
            // Test counts start hidden. SetTestCountVisibility is the only shown place that turns
            // them on.
            _treeList.Columns[1].Visible = false;   //TestCount column of the treelist

            _treeList.EndUpdate();
            return true;
        }

        public void LocalizeColumns(TranslatedStrings TS)
        {
            _treeList.Columns[0].Caption = TS.Name;
            _treeList.Columns[1].Caption = TS.TestCount;
        }


        private void SetTestCountColumnWidth()
        {
            int minColumnWith = GetPreciseTestCountColumnWidth();
            _treeList.Columns[1].MinWidth = minColumnWith;
            _treeList.Columns[1].Width = minColumnWith;
        }

        /// <summary>
        /// The width depends on the project total and not on the longest cell. With no project the
        /// width is 0.
        /// </summary>
        private int GetPreciseTestCountColumnWidth()  //This function sets the width of the column based on the number of tests in a project.
        {
            if (_project == null)  //of Project is null, then return 0, which is the width of the column
                return 0;
            else
            {
                int totalTest = _project.GetTotalTestCount();
                // A total of 998 gives 35, but 999 already gives 40 because the test is "less
                // than". In the same way, 9999 and above give 45.
                if (totalTest < 999) return 35;    //If total number of tests is less than 999(3 digits), then return 35, which is the width of the column
                else if (totalTest < 9999) return 40;  //If total number of tests is less than 9999(4 digits), return 40, which is the width of the column
                else return 45;  //If number of tests is greater than that, then return 45, which is the width of column
            }
        }

        /// <summary>
        /// Values are indexes into the state image list. Folder icons use FolderTypeID + 5 instead,
        /// so FolderTypeID 3 gives image 8.
        /// </summary>
        private enum TesterIndex { Project = 0, WasteBasket = 1, LANTEKII = 2, LANTEKI = 3, SIGNALTEK = 4, LANTEKIII = 12 }

        
        /// <summary>
        /// Creates the nodes in the treelist
        /// </summary>
        /// <returns></returns>
        private bool CreateNodes()
        {
            if (_project == null)   //If project is null, return false
                return false;

            DataTable JobsTable = _project.GetTreeListFoldersTable();    //Obtains the informations from DataBase and stores into local DataTable

            _treeList.Nodes.Clear();
            _treeList.BeginUnboundLoad();   //Used to operate with the same unbound data loading

            // Passing true to ToTable keeps one row per distinct ProjectID and ProjectName pair,
            // so each project gets exactly one root node.
            DataTable Projects = JobsTable.DefaultView.ToTable(true, new string[] { "ProjectID", "ProjectName" });

            foreach (DataRow drProject in Projects.Rows)
            {
                
                TreeListNode parentNode = null;   //Creates new default parent node
                string name = drProject["ProjectName"].ToString();
                // Only the caption is translated. The tag keeps the raw "WasteBasket" name, and
                // SelectNodeByName compares tags with _project.Name.
                name = name == "WasteBasket" ? Utilities.TS.Wastebasket : name;

                TreeListNode node = _treeList.AppendNode(new object[] { name }, parentNode);  //This assigns values to the child nodes of the parent node.
                // This compares the translated caption, so it must run after the name swap above.
                node.StateImageIndex = name == Utilities.TS.Wastebasket ? (int)TesterIndex.WasteBasket : (int)TesterIndex.Project;
                node.Tag = drProject["ProjectName"];  //Sets the project name as tag

                CreateNodeHierarchy(JobsTable, Convert.ToInt32(drProject["ProjectID"]), node);
            }

            
            _treeList.EndUnboundLoad();
            return true;
        }


        /// <summary>
        /// Creates the node hierarchy for the treelist with parent and child nodes
        /// </summary>
        /// <param name="JobsTable"></param>
        /// <param name="SeedID"></param>
        /// <param name="RootNode"></param>
        private void CreateNodeHierarchy(DataTable JobsTable, int SeedID, TreeListNode RootNode)
        {
            if (JobsTable == null)   //If the JobsTable for the project is null, return
                return;

            // Children are the rows whose ParentFolderID equals SeedID. Recursion stops only when
            // a level has no child rows.
            DataRow[] rows = JobsTable.Select("ParentFolderID=" + SeedID);

            foreach (DataRow dr in rows)   //Searches through each line in the DataTable
            {
                string name = dr["JobName"].ToString();   
                TreeListNode node = _treeList.AppendNode(new object[] { name }, RootNode);    //This assigns values to the child nodes of the parent node.

                string test = dr["TestCount"].ToString();
                // An empty count is stored as "0" so that the footer sum always gets a number.
                node.SetValue(1, test == "" ? "0" : test);   //If the test count is empty, set it to 0, else set it to the value
                // When SeedID is below 1 the icon comes from the Tester1 text. Otherwise it is
                // FolderTypeID + 5.
                node.ImageIndex = (SeedID < 1) ? GetImageIndex(dr["Tester1"].ToString()) : Convert.ToInt32(dr["FolderTypeID"]) + 5;  //Sets the image according to the value in the Tester1 column of DataTable
                
                //Sets the tag value with which treelist item was selected.
                node.Tag = dr["ProjectID"].ToString() + "|" + dr["JobID"].ToString() + "|" + dr["Tester1"].ToString() + "|" + dr["ParentFolderID"].ToString() + "|" + dr["FolderTypeID"].ToString();
                node.StateImageIndex = (SeedID < 1) ? GetImageIndex(dr["Tester1"].ToString()) : Convert.ToInt32(dr["FolderTypeID"]) + 5; ;//Sets the image according to the value in the Tester1 column of DataTable

                CreateNodeHierarchy(JobsTable, Convert.ToInt32(dr["JobID"]), node);  //Creates multiple levels for the treelist control
            }
        }

        /// <summary>
        /// Returns an array of selected node's tag values
        /// </summary>
        /// <param name="Node"></param>
        /// <param name="Separator"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public string GetNodeTagValues(TreeListNode Node, char Separator, int Value)
        {
            // Returns field Value of this node and of all its descendants, depth first and comma
            // separated. With Value 1 the result looks like "15,16,17". Value must be within the
            // node's tag fields.
            string values = Node.Tag.ToString().Split(Separator).GetValue(Value).ToString();
            foreach (TreeListNode subNode in Node.Nodes)
                values += "," + GetNodeTagValues(subNode, Separator, Value);
            return values;
        }

        /// <summary>
        /// Selects the selected node by Tag of selected item
        /// </summary>
        /// <param name="Tag"></param>
        public void SelectNodeByTag(string Tag)
        {
            TreeListNode n = this.GetNodeByTag(Tag);
            if (n != null) n.Selected = true;
        }

        /// <summary>
        /// This function returns the correct node by comparing the node's tag value
        /// </summary>
        /// <param name="Tag">Node to be compared against the given tag</param>
        /// <returns>Correct node comparing tag</returns>
        public TreeListNode GetNodeByTag(string Tag)
        {
            
                TreeListNode node;
                // Matching is by prefix. The first node whose tag begins with Tag is returned, or
                // null when none does.
                node = _treeList.FindNode(n => n.Tag.ToString().StartsWith(Tag));
                return node;
        }

        /// <summary>
        /// This function selects the node by comparing the nodename based on the tag values
        /// </summary>
        /// <param name="NodeName">Name to be compared</param>
        public void SelectNodeByName(string NodeName)
        {
           
            foreach (TreeListNode pn in _treeList.Nodes)
            {
                // Only the direct children of the node tagged with the current project name are
                // searched, and the first caption match wins.
                if (pn.Tag.ToString() == _project.Name)
                {
                   foreach (TreeListNode cn in pn.Nodes)
                   {
                       if (cn.GetValue(0).ToString() == NodeName)
                       {
                           cn.Selected = true;
                           return;
                       }
                   }
                }
            }

        }

        /// <summary>
        /// Saves the layout of the selected nodes
        /// </summary>
        public void SaveLayout()
        {
            _layoutStream.SetLength(0);
            _treeList.SaveLayoutToStream(_layoutStream);  //Stores the layout into MemoryStream
        }

        /// <summary>
        /// Retreives the saved layout from MemoryStream
        /// </summary>
        public void ResumeLayout()
        {
            try
            {
                // Any failure while restoring the layout is ignored, and the tree stays as it is.
                _layoutStream.Position = 0;
                _treeList.RestoreLayoutFromStream(_layoutStream);   
            }
            catch { }
        }

        private int GetImageIndex(string Tester)
        {
            // The order matters. "LANTEK III" also contains "LANTEK II", and both contain
            // "LANTEK", so the longer names must be tested first. -1 means no image.
            if (Tester.Contains("LANTEK III") || Tester.Contains("LT3DEMO")) return (int)TesterIndex.LANTEKIII;
            else if (Tester.Contains("LANTEK II") || Tester.Contains("LT2DEMO")) return (int)TesterIndex.LANTEKII;
            else if (Tester.Contains("LANTEK")) return (int)TesterIndex.LANTEKI;
            else if (Tester.Contains("Signal")) return (int)TesterIndex.SIGNALTEK;
            else return -1;
        }

        /// <summary>
        /// OnClick event the ShowingEdit event is fired to caertin user from editing the checkbox. 
        /// This does not stop the editing of the text
        /// </summary>
        /// <param name="sender">Object that triggered the function</param>
        /// <param name="e">Argumets that describes the object</param>
        public void ShowingEdit(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// This function stores the tag value of the selected node to be used when closing the    
        /// explorer to restore the last node selected before closing the explorer
        /// </summary>
        /// <returns>True or False value</returns>
        public bool PreserveSelectedState()
        {
            try
            {
                //Checks for null value
                if (_treeList.FocusedNode == null)
                {
                    _selectedNodeTag = "";
                    return false;
                }
                
                //Top level nodes are not preserved
                if (_treeList.FocusedNode.Level == 0)
                {
                    _selectedNodeTag = "";
                    return false;
                }
                _selectedNodeTag = _treeList.FocusedNode.Tag.ToString();
                return true;
            }
            catch
            {
                _selectedNodeTag = "";
                return false;
            }
        }

        /// <summary>
        /// This function restores the previously selected node and tag after closing and opening the 
        /// explorer
        /// </summary>
        /// <returns>True</returns>
        public bool RestoreSelectedState()
        {
            if (_selectedNodeTag != "") SelectNodeByTag(_selectedNodeTag);
            // The stored tag is used only once and is cleared even when no node matches.
            _selectedNodeTag = "";
            return true;
        }

        /// <summary>
        /// Checks whether the first level node is available and is not 'marked as deleted'
        /// </summary>
        /// <returns>True if node is found. Else it is false</returns>
        public bool SelectFirstLevel1Node()
        {
            //Checks ll the treelist nodes (both expanded and non-expanded) for the node previously marked as ''To be deleted''. 
            //If the marked node has sub nodes, even the sub nodes will not be selected
            foreach (TreeListNode n in _treeList.Nodes)
            {
                // Picks the first level-1 node in tree order whose caption is not MarkedAsDeleted.
                // The method returns true even when no node is selected.
                foreach (TreeListNode subNode in n.Nodes.Where(item => item.GetDisplayText(0).ToString() != Utilities.MarkedAsDeleted))
                {
                    subNode.Selected = true;
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// This function sets the Testcount column/footer visibility
        /// </summary>
        /// <param name="Visible">True if column is to be visible</param>
        internal void SetTestCountVisibility(bool Visible)   //Used to hide or Show the Test counts in the Treelist(Note: This functionality is there in Toolmenu->General Preferences)
        {
            _treeList.Columns[1].Visible = Visible;
            // The width is recalculated from the current project total each time visibility
            // changes.
            SetTestCountColumnWidth();
          
        }
    }

    /// <summary>
    /// Collection of 3rd Level Explorer menu Items.
    /// Add, More Jobs, Cut, Copy, Paste, Delete From Project, Restore, Remove and Rename
    /// </summary>
    struct MenuCollection
    {
        public int index;

        public string Caption;

        public string FunctionName;

        public int ImageIndex;

        /// <summary>
        /// Add Jobs Sub menu Parent name
        /// </summary>
        public static string SubMenuParentCaption
        {
            get { return Utilities.TS.Add; }
        }

        /// <summary>
        /// Initial menu collection to be used to find the items for other submenus (.e.g: Add Jobs will use the collection of this to create its own 
        /// collection)
        /// </summary>
        /// <returns></returns>
        internal static MenuCollection[] GetAllMenuItems()
        {
            int i = 0;

            // The array has ten slots and each entry's index equals its position. The last entry
            // does not increment i.
            MenuCollection[] menuItems = new MenuCollection[10];
            menuItems[i].index = i;
            menuItems[i].Caption = Utilities.TS.AddJob2;
            menuItems[i].FunctionName = "AddJob_ItemClick";
            menuItems[i++].ImageIndex = 19;
            menuItems[i].index = i;
            menuItems[i].Caption = Utilities.TS.EditTests;
            menuItems[i].FunctionName = "EditTests_ItemClick";
            menuItems[i++].ImageIndex = 26;
            menuItems[i].index = i;
            menuItems[i].Caption = Utilities.TS.Cut;
            menuItems[i].FunctionName = "Cut_ItemClick";
            menuItems[i++].ImageIndex = 16;
            menuItems[i].index = i;
            menuItems[i].Caption = Utilities.TS.Copy;
            menuItems[i].FunctionName = "Copy_ItemClick";
            menuItems[i++].ImageIndex = 17;
            menuItems[i].index = i;
            menuItems[i].Caption = Utilities.TS.Paste;
            menuItems[i].FunctionName = "Paste_ItemClick";
            menuItems[i++].ImageIndex = 15;
            menuItems[i].index = i;
            menuItems[i].Caption = Utilities.TS.Remove;
            menuItems[i].FunctionName = "Remove_ItemClick";
            menuItems[i++].ImageIndex = 21;
            menuItems[i].index = i;
            menuItems[i].Caption = Utilities.TS.Rename;
            menuItems[i].FunctionName = "Rename_ItemClick";
            menuItems[i++].ImageIndex = 22;
            menuItems[i].index = i;
            menuItems[i].Caption = Utilities.TS.Restore;
            menuItems[i].FunctionName = "Restore_ItemClick";
            menuItems[i++].ImageIndex = 23;
            menuItems[i].index = i;
            menuItems[i].Caption = Utilities.TS.DelFromPrj;
            menuItems[i].FunctionName = "Delete_ItemClick";
            menuItems[i++].ImageIndex = 24;
            menuItems[i].index = i;
            menuItems[i].Caption = Utilities.TS.ParentTrail;
            menuItems[i].FunctionName = "ParentTrail_ItemClick";
            menuItems[i].ImageIndex = 26;

        
            return menuItems;
        }

        /// <summary>
        /// Add Jobs submenus in the form of MenuCollection, array. Will select the submenu based on the selected node levels in the treelist
        /// </summary>
        /// <param name="Level">Eg. Project,Site, Building, Telecom Room, Rack, Panel or Generic Folder</param>
        /// <returns>MenuItem collection of 'Add Jobs' sub menu</returns>
        internal static MenuCollection[] GetAddSubMenuItems(int Level)
        {
            
                int i = 0;
                MenuCollection[] menuItems = new MenuCollection[7];
                menuItems[i].index = i;
                menuItems[i].Caption = Utilities.TS.GenericFolder;
                menuItems[i].FunctionName = "AddJob_ItemClick";
                menuItems[i++].ImageIndex = 5;
                menuItems[i].index = i;
                menuItems[i].Caption = Utilities.TS.Project;
                menuItems[i].FunctionName = "AddJob_ItemClick";
                menuItems[i++].ImageIndex = 6;
                menuItems[i].index = i;
                menuItems[i].Caption = Utilities.TS.Site;
                menuItems[i].FunctionName = "AddJob_ItemClick";
                menuItems[i++].ImageIndex = 7;
                menuItems[i].index = i;
                menuItems[i].Caption = Utilities.TS.Building;
                menuItems[i].FunctionName = "AddJob_ItemClick";
                menuItems[i++].ImageIndex = 8;
                menuItems[i].index = i;
                menuItems[i].Caption = Utilities.TS.TelecommunicationRoom;
                menuItems[i].FunctionName = "AddJob_ItemClick";
                menuItems[i++].ImageIndex = 9;
                menuItems[i].index = i;
                menuItems[i].Caption = Utilities.TS.Rack;
                menuItems[i].FunctionName = "AddJob_ItemClick";
                menuItems[i++].ImageIndex = 10;
                menuItems[i].index = i;
                menuItems[i].Caption = Utilities.TS.Panel;
                menuItems[i].FunctionName = "AddJob_ItemClick";
                menuItems[i].ImageIndex = 11;

                // Keeps entries whose index is Level or higher. Level 0 returns all seven, and
                // Level 2 returns Site through Panel.
                return menuItems.Where(item => item.index > Level - 1).ToArray();
               
        }
    }
    #region Copy,Cut and Paste Information

    /// <summary>
    /// Used for copy/cut/paste. To copy a node with all its sub nodes
    /// </summary>
    [Serializable]
    public class DragingObject     //Its a list structure to copy a dragging object with all its child
    {
        public Dictionary<int, object> Dictionary
        {
            get { return dictionary; }
        }

        private Dictionary<int, object>  dictionary = new Dictionary<int, object>();   //This dictionary will store the values of Posiition, FolderID, Tag

        private List<DragingObject> _children;

        /// <summary>
        /// Constructor for DragingObject Class
        /// </summary>
        public DragingObject()
        {
            this.Children = new List<DragingObject>();        //Creates new list structure to store the draging object
        }
        
        /// <summary>
        /// Used to Add object details (Position, FolderID and Tag) to the dictionary
        /// </summary>
        /// <param name="handle">position</param>
        /// <param name="val">Contains other details (FolderID and Tag)</param>
        public void Add(int handle, object val)
        {
            // The dictionary is cleared first, so it only ever holds the last handle and value
            // added.
            this.dictionary.Clear();
            this.dictionary.Add(handle, val);
        }

       
        /// <summary>
        /// Used to obtain and set the list of children for a node
        /// </summary>
        public List<DragingObject> Children
        {
            get { return _children; }
            set { _children = value; }
        }
    }

    #endregion

}

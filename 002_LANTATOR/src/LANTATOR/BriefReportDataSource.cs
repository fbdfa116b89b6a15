using System;
using System.Linq;
using System.Data;


namespace LANTATOR
{
    /// <summary>
    /// Organizes the data to fit the report datasource.
    /// </summary>
    public class BriefReportDataSource
    {
        /// <summary>
        /// Each Get* call adds tables to this same DataSet. Renaming a second table to an existing
        /// name throws, so call only one of them per instance.
        /// </summary>
        DataSet Dset = new DataSet();
        BriefReportPairData PD;
        BriefReportSubTests ST;
        DataSourceHelper DH;


        /// <summary>
        /// Constructor for BriefReportDataSource Class
        /// </summary>
        /// <param name="Project">DataSource for the Project</param>
        /// <param name="UnitType">Type of the Unit eg. Imperial (Feet) or Metic (Meter)</param>
        public BriefReportDataSource(LRSProject Project, UnitType UnitType)
        {
            _project = Project;
            _unitType = UnitType;
        }

        /// <summary>
        /// Constuctor for BriefReportDataSource
        /// </summary>
        /// <param name="Project">Datasource for the Project</param>
        /// <param name="TestID">ID for the Test</param>
        /// <param name="UnitType">Type of the Unit eg. Imperial (Feet) or Metic (Meter)</param>
        /// <param name="NVP">Nominal Velocity of Propagation</param>
        public BriefReportDataSource(LRSProject Project, int TestID, UnitType UnitType, decimal NVP)
        {
            _project = Project;
            _testID = TestID;
            _unitType = UnitType;
            _nvp = NVP;
            PD = new BriefReportPairData(_project, _testID, _unitType);
            DH = new DataSourceHelper(_project);
            ST = new BriefReportSubTests(_project, _testID, _unitType, _nvp);
        }

        public LRSProject _project { get; set; }

        public int _testID { get; set; }

        public UnitType _unitType { get; set; }

        public decimal _nvp { get; set; }

        /// <summary>
        /// This function obtains the dataset required for the Breif Report
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSet()
        {
            // The tables are added in the order Test, Wiremap, PairData. CreateTableRelationShips
            // finds them by position 0, 1 and 2.
            AddTabletoDataSet("Test", "Select Test.ID As TestID, Test.* , Case WHEN Test.TestFail=1 THEN 'Fail' ELSE 'Pass' End As Result, Folder.Name as JobName from Test Inner Join Folder on Test.ParentID=Folder.ID Where Test.ID =" + _testID);
            AddTabletoDataSet("Wiremap", GetWiremapData(Utilities.WiremapOptions.STD, ChartType.Standard));
            AddTabletoDataSet("PairData", GetPairData());
            CreateTableRelationShips();
            return Dset;
        }

        /// <summary>
        /// Obtains all the tests (Valid, Invalid, AutoTest and Calibration)
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSetAllTests()
        {
            AddTabletoDataSet("Test", "Select Test.ID As TestID, Test.* , Case WHEN Test.TestFail=1 THEN 'Fail' ELSE 'Pass' End As Result, Folder.Name as JobName from Test Inner Join Folder on Test.ParentID=Folder.ID");
            AddTabletoDataSet("Wiremap", GetWiremapData(Utilities.WiremapOptions.STD, ChartType.Standard));
            AddTabletoDataSet("PairData", GetPairData());
            AddTabletoDataSet("SubTestsValueTypes", GetSubTests());
            CreateTableRelationShips();
            return Dset;
        }

        public DataSet GetMainTests(string Filter)
        {
            //Only numeric test IDs are passed on to the query
            string ids = string.Join(",", (Filter ?? "").Split(',').Select(id => id.Trim()).Where(id => { int value; return int.TryParse(id, out value); }).ToArray());
            if (ids.Length == 0) ids = "NULL";
            AddTabletoDataSet("Test", "Select Test.ID As TestID, Test.* , Case WHEN Test.TestFail=1 THEN 'Fail' ELSE 'Pass' End As Result, Folder.Name as JobName from Test Inner Join Folder on Test.ParentID=Folder.ID Where Test.ID in (" + ids + ")");
            return Dset;
        }

        /// <summary>
        /// Obtains the wiremap data
        /// </summary>
        /// <param name="WiremapType"></param>
        /// <param name="ChartType"></param>
        /// <returns></returns>
        public DataTable GetWiremapData(Utilities.WiremapOptions WiremapType, ChartType ChartType)
        {
            return DH.GetDataTable("LANTEK", _testID, (int)DiagramTypeIndex.Wiremap, _unitType, WiremapType, ChartType, "Twisted Pair", false, false);
        }
        /// <summary>
        /// Obtain the pair data
        /// </summary>
        /// <returns></returns>
        public DataTable GetPairData()
        {
            return PD.GetPairDataTable();
        }

        /// <summary>
        /// Obtain the sub test data
        /// </summary>
        /// <returns></returns>
        public DataTable GetSubTests()
        {
            return ST.GetBasicSubTests();
        }

        /// <summary>
        /// Create Relationship for all the tables in the dataset
        /// </summary>
        private void CreateTableRelationShips()
        {
            // The wiremap and pair tables must both have a TestID column to relate to Test.TestID.
            Dset.Relations.Add(new DataRelation("Rwiremap", Dset.Tables[0].Columns["TestID"], Dset.Tables[1].Columns["TestID"]));
            Dset.Relations.Add(new DataRelation("RpairData", Dset.Tables[0].Columns["TestID"], Dset.Tables[2].Columns["TestID"]));
            // A fourth table exists only when GetDataSetAllTests added the subtests.
            if (Dset.Tables.Count > 3)
                Dset.Relations.Add(new DataRelation("RsubTests", Dset.Tables[0].Columns["TestID"], Dset.Tables[3].Columns["TestID"]));
        }

        /// <summary>
        /// Launches a SQL query using the project's table name and adds it to the data set
        /// </summary>
        /// <param name="TableName">Name of the table for the Sql Query</param>
        /// <param name="SQL">Query to be executed</param>
        /// <returns>The dataTable of the information requested in the query</returns>
        private void AddTabletoDataSet(string TableName, string SQL)
        {
            DataTable Table = _project.GetDataTable(SQL);
            Dset.Tables.Add(Table);
            // The name is set after the table is added, so it replaces whatever name the source
            // table had.
            Dset.Tables[Dset.Tables.Count - 1].TableName = TableName;
        }
        /// <summary>
        /// Additds Datatable to the Dataset.
        /// </summary>
        /// <param name="TableName">Table name for the Datatable to be added to the Dataset</param>
        /// <param name="Table">Datatable to be added</param>
        private void AddTabletoDataSet(string TableName, DataTable Table)
        {
            if (Table == null)
            {
                Table = new DataTable();
                Table.Columns.Add("TestID", typeof(int));
            }
            Dset.Tables.Add(Table);
            Dset.Tables[Dset.Tables.Count - 1].TableName = TableName;
        }

        /// <summary>
        /// Obtains the datatable for subtest (Main+Pair data)
        /// </summary>
        /// <param name="AutoTestVec">AutoTest that contains the subtest</param>
        /// <param name="StartFreq">Starting Frequency fo the Test</param>
        /// <param name="StopFreq">Stopping Frequency fo the Test</param>
        /// <param name="JobType">Type of the Job eg 'Fast Test' 'Detailed' or 'PVC'</param>
        /// <param name="chartType">Type of the Chart eg. 'Standard'</param>
        /// <returns>DataTable with the only the valid rows (avoids rows with empty values)</returns>
        internal DataTable GetSubTests(int? AutoTestVec, int StartFreq, int StopFreq, string JobType, ChartType chartType, int [] validPairs = null, bool ShowAxisTitles = true)
        {
            return ST.GetValidSubTestsWithCharts(AutoTestVec, StartFreq, StopFreq, JobType, chartType, validPairs,ShowAxisTitles);
        }

        /// <summary>
        /// Get the valid row for SubTests
        /// </summary>
        /// <param name="dTable">Datatable that needs to be validated</param>
        /// <returns>DataTable with the only the valid rows (avoids rows with empty values)</returns>
        internal DataTable GetSubTestsValueTypes(DataTable dTable)
        {
            return ST.GetValueTypes(dTable);
        }

    }

    public class BriefReportPairData
    {
        private LRSProject _project;
        private int _testID;
        private UnitType _unitType;

        //The data type that are used for this report. GetPairData and GetCrossTabTable uses this
        string[] ValueTypeColumns = new string[] { Utilities.TS.sWorst + " " + Utilities.TS.Pair, Utilities.TS.Value + " (dB)", Utilities.TS.Limit + " (dB)", "Result", "ResultIcon" };

        public BriefReportPairData(LRSProject Project, int TestID, UnitType UnitType)
        {
            _project = Project;
            _testID = TestID;
            _unitType = UnitType;
        }

        /// <summary>
        /// Table with the Pair data information 
        /// </summary>
        /// <returns>Gets the data table for the sub-report</returns>
        internal DataTable GetPairDataTable()
        {
            DataTable PairDataTable = new DataTable();
            DataSourceHelper dataInfo;

            dataInfo = new DataSourceHelper(_project);
            PairDataTable = dataInfo.GetDataTable("LANTEK", _testID, (int)DiagramTypeIndex.MainResults, _unitType, Utilities.WiremapOptions.STD, ChartType.Standard, "Twisted Pair", true,false);

            if (PairDataTable != null)
                PairDataTable = GetTable(PairDataTable);

            return PairDataTable;
        }

        /// <summary>
        /// Original Function. This function's orginal intent was to create something based on cross table example
        /// </summary>
        /// <param name="PairDataTable"></param>
        /// <returns></returns>
        private DataTable GetCrossTabTable(DataTable PairDataTable)
        {
            string[] ValueTypeNames = new string[] { "Worst Pair", "Value", "Limit" };
            string[] ValueTypeTestPartNames = new string[] { "6", "7", "5" };
            DataTable CrossTable = GetCrossTabSchema();

            foreach (DataRow Row in PairDataTable.Rows)
            {
                for (int i = 0; i < ValueTypeNames.Length; i++)
                {
                    DataRow NewRow = CrossTable.NewRow();

                    NewRow["TestID"] = Row["TestID"];
                    NewRow["TestType"] = Row["TestType"];
                    NewRow["ValueType"] = ValueTypeNames[i];
                    NewRow["Value"] = Row[Convert.ToInt32(ValueTypeTestPartNames[i])];
                    NewRow["Result"] = Row["ResultValue"];
                    NewRow["ResultIcon"] = Row["Result"];
                    CrossTable.Rows.Add(NewRow);
                }
            }
            return CrossTable;
        }

        /// <summary>
        /// Returns the table required to do the Sub-Report that is - Pair data for the actual report.
        /// </summary>
        /// <param name="PairDataTable"></param>
        /// <returns>New Table that is for the Brief Report (Pair Data)</returns>
        private DataTable GetTable(DataTable PairDataTable)
        {
            // Both a null table and a table with no rows give null, not an empty table.
            if (PairDataTable == null) return null;  //Checks if the Passed in Table is null, return null
            if (PairDataTable.Rows.Count == 0) return null;   //Checks if Row count is 0, return null
           
            //Test Type names
            string[] TestTypeNames = new string[] { "'Propagation Delay'", "'Delay Skew'", "'DC Resistance'", "'Length'", "'Headroom'" };      //Test type ids (Correlate to database's Worst test id values)
            string[] TestPartNames = new string[] { "6", "7", "5", "4", "8" };  //TestPartNames to index the array Test parts (Get column values)

            DataTable dTable = GetSchema();  //Creates a table schema for the Pair Data.

            AddTableConstantRows(dTable);   //Adds ValueTypeColumns to dTable

            //Searches the table for same test type and for [Worst and Nonworst]
            DataRow[] Rows = PairDataTable.Select("TestType in (" + string.Join(",", TestTypeNames) + ")");

            foreach (DataRow Row in Rows)  //Loops through each line in the table
            {
                //Index for the new variable. Correlates to the index of the test type names
                int Index = Array.FindIndex(TestTypeNames, row => row.Contains(Row["TestType"].ToString()));  

                //orders the majority column values (Text Type, Worst Pair, Value(dB), Limit(dB) and Result) based on the column type
                for (int i = 0; i < ValueTypeColumns.Length; i++) 
                {
                    DataRow[] dRow = dTable.Select("ValueType='" + ValueTypeColumns[i] + "'");   //searches a column with in the dRow [Worst Pair, LImit, Value, Result ...]
                    if (dRow == null) continue;
                    if (dRow.Count() < 1) continue; 

                    DataRow row = dRow.First();
                    // Every matching source row overwrites TestID, so the last row processed
                    // decides it.
                    row["TestID"] = Row["TestID"];
                    // Only the text before the first space is kept, so "12.5 dB" is stored as
                    // "12.5".
                    row[Index + 2] = Row[Convert.ToInt32(TestPartNames[i])].ToString().Split(' ').GetValue(0);  //For column that contains 'Value', adds the dB value
                }
            }
            return dTable;
        }

       /// <summary>
        /// Creates the Datatable with Pare data
       /// </summary>
       /// <param name="PairDataTable">Table that will contains the information for the pair data</param>
       /// <returns>Updated Datatable with ValueTypeColumns column added</returns>
        private DataTable AddTableConstantRows(DataTable PairDataTable)
        {
            for (int i = 0; i < ValueTypeColumns.Length; i++)
            {
                DataRow NewRow = PairDataTable.NewRow();
                NewRow["ValueType"] = ValueTypeColumns[i];
                PairDataTable.Rows.Add(NewRow);
            }
            return PairDataTable;
        }

        /// <summary>
        /// Creates the table schema
        /// </summary>
        /// <returns>Returns Table Schema for the original function (GetCrossTabTable)</returns>
        private DataTable GetCrossTabSchema()
        {
            return new DataTable
            {
                Columns = 
                {
                    { "TestID", typeof(int) },
                    { "TestType", typeof(string) },
                    { "ValueType",typeof(string) },
                    { "Value", typeof(string) },
                    { "Result", typeof(string) },
                    {"ResultIcon", typeof(byte[]) }
                },
                TableName = "CrossTabPairData"
            };
        }

        /// <summary>
        /// Creates the table schema
        /// </summary>
        /// <returns>Returns Table Schema for the GetTable function</returns>
         private DataTable GetSchema()
         {
             return new DataTable
             {
                 Columns = 
                {
                   {"TestID", typeof(int)},
                    {"ValueType",typeof(string)},
                    {"Propagation Delay",typeof(string)},
                    {"Delay Skew",typeof(string)},
                    {"DC Resistance",typeof(string)},
                    {"Length",typeof(string)},
                    {"HeadRoom",typeof(string)}
                },
                 TableName = "PairData"
             };
         }
    }
}

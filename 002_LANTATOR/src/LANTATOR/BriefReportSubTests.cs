/*
 * Builds the DataTables behind a brief report for one test: sub-test rows with pass/fail results
 * and chart images, and a five-row value breakdown per sub-test. GetBasicSubTests makes ten fixed
 * rows, GetSubTestWithResults keeps the valid ones and adds results, and
 * GetValidSubTestsWithCharts adds charts on top. GetCoreValidSubTestsWithCharts reads its rows
 * from a query instead. All of them work on the test, project, unit type and NVP set in the
 * constructor.
 */
using DevExpress.XtraCharts;
using LANTATOR.Properties;
using System;
using System.Data;
using System.Linq;

namespace LANTATOR
{
	public class BriefReportSubTests
	{
		LRSProject _project;
		int _testID;
		UnitType _unitType;
		decimal _nvp;
		string[] TestTypeColumns = new string[] { "NEXT", "Return Loss", "Insertion Loss", "ACR-N", "ACR-F", "PS NEXT", "PS ACR-N", "PS ACR-F", "TD NEXT", "TD Return Loss" };
		/// <summary>
		/// Display order for each TestTypeColumns entry, so sorting by OrderByID puts Insertion
		/// Loss (1), Return Loss (2) and NEXT (3) first, then the rest in list order.
		/// </summary>
		int[] OrderByIndexes = new int[] { 3, 2, 1, 4, 5, 6, 7, 8, 9, 10 };

		public BriefReportSubTests(LRSProject Project, int TestID, UnitType UnitType, decimal NVP)
		{
			_project = Project;
			_testID = TestID;
			_unitType = UnitType;
            _nvp = NVP;
		}

		/// <summary>
		/// Always yields all ten rows, with results and charts left DBNull; for example "Insertion
		/// Loss" gets TestTypeID 3 and OrderByID 1.
		/// </summary>
		internal DataTable GetBasicSubTests()
		{
			DataTable Schema = GetSchema();
			for (int i = 0; i < TestTypeColumns.Length; i++)
			{
				DataRow dr = Schema.NewRow();
				dr["TestID"] = _testID;
				dr["TestTypeID"] = i + 1;
				dr["TestType"] = TestTypeColumns[i];
				dr["OrderByID"] = OrderByIndexes[i];
				Schema.Rows.Add(dr);
			}
			return Schema;
		}

		/// <summary>
		/// Returns null when the results query gives null or no rows, so callers must check;
		/// otherwise only the sub-tests named in the valid list are kept.
		/// </summary>
		internal DataTable GetSubTestWithResults()
		{
			DataTable Schema = GetBasicSubTests();
            DataSourceHelper dh = new DataSourceHelper(_project);
            string validTests = DataSourceHelper.GetValidSubTestsString(ReportDataSourceHelper.Project, _testID);
			string Filter = "TestType In (" + validTests + ")";
			DataTable SubTests = dh.GetSubTestsResults(_testID, Filter);
            
            if (SubTests == null)
				return null;
            if (SubTests.Rows.Count == 0)
                return null;

			DataRow[] rows = Schema.Select(Filter);
			if (rows != null)
			{
				Schema = rows.CopyToDataTable<DataRow>();
				foreach (DataRow dr in Schema.Rows)
				{
					// Only the first matching result is used; an unmatched sub-test keeps DBNull
					// in Result and ResultIcon.
					DataRow[] r1 = SubTests.Select("TestType='" + dr["TestType"].ToString() + "'");
					if (r1 != null && r1.Length > 0)
					{
						dr["Result"] = r1[0]["Result"];
						// An "NA" result gets no icon; any other result becomes a small pass/fail
						// image stored as bytes.
						dr["ResultIcon"] = dr["Result"].ToString() == "NA" ? null : ImageHelper.ImageToByte(DataSourceHelper.GetPassFailImageSmall(dr["Result"].ToString()));
					}
				}
			}
			return Schema;
		}

		/// <summary>
		/// Rows come straight from the sub-test query for this test, without the filtering and
		/// results that GetSubTestWithResults adds.
		/// </summary>
		internal DataTable GetCoreValidSubTestsWithCharts(int? AutoTestVec, int startFreq, int stopFreq, string JobType, ChartType chartType, int[] validPairs = null, bool ShowAxisTitles = true)
		{
			DataSourceHelper dh = new DataSourceHelper(_project);
			DataTable dt = _project.GetDataTable(SubTestQueryHelper.SubTestQuery.Replace("@TestIDs", _testID.ToString()).ToString());

			string validPairsPass = DataSourceHelper.GetValidPairsString(ReportDataSourceHelper.Project, _testID, false);
			int AdapterID = _project.GetAdapterId(_testID, false);
			bool IsUpdatedInLantek = _project.IsUpdateNeeded(_testID, AdapterID, false);
			// Sub-test and pair names for this job type and adapter, narrowed to one sub-test on
			// each loop pass.
			DataTable dtValidPairs = DataSourceHelper.CreateSubTestsAndPairsDataTable(JobType, IsUpdatedInLantek, AdapterID);

			bool HasCharts = dh.TestHasCharts(_testID);
			foreach (DataRow dr in dt.Rows)
			{
				ChartDataSourceHelper csdh = new ChartDataSourceHelper();
				byte[][] Charts = new byte[2][];
				DataTable dtPairsBySubtest = dtValidPairs.Select("SubTestName='" + dr["TestType"].ToString() + "'").CopyToDataTable();
				// IDs of this sub-test's pairs that appear in the valid pairs string, so the chart
				// shows only those pairs.
				int[] IDsByName = DataSourceHelper.GetValidPairsIDsByPairName(dtPairsBySubtest, validPairsPass, "PairName");

				if (HasCharts)
				{
					Charts = csdh.GetChartByTestTypeName(_project, dr["TestType"].ToString(), _testID, AutoTestVec, startFreq, stopFreq, JobType, chartType, _nvp, _unitType, IDsByName, ShowAxisTitles);
					dr["DHChart"] = Charts[0];
					// Index 0 fills DHChart and index 1 fills RHChart; Insertion Loss keeps only
					// the DH chart.
					dr["RHChart"] = dr["TestType"].ToString() == "Insertion Loss" ? null : Charts[1];
				}
			}

			// Returns a new table ordered by OrderByID rather than by query order.
			dt.DefaultView.Sort = "OrderByID";
			return dt.DefaultView.ToTable();
		}

		/// <summary>
		/// Returns an empty SubTests table, not null, when no results exist, so the report still
		/// has a schema to bind to.
		/// </summary>
		internal DataTable GetValidSubTestsWithCharts(int? AutoTestVec, int startFreq, int stopFreq, string JobType, ChartType chartType, int[] validPairs = null,bool ShowAxisTitles=true)
		{
			DataSourceHelper dh = new DataSourceHelper(_project);
			DataTable dt = GetSubTestWithResults();
			if (dt == null)
				return GetSchema();

			string validPairsPass = DataSourceHelper.GetValidPairsString(ReportDataSourceHelper.Project, _testID, false);
			int AdapterID = _project.GetAdapterId(_testID, false);
			bool IsUpdatedInLantek = _project.IsUpdateNeeded(_testID, AdapterID, false);
			DataTable dtValidPairs = DataSourceHelper.CreateSubTestsAndPairsDataTable(JobType, IsUpdatedInLantek, AdapterID);

			bool HasCharts = dh.TestHasCharts(_testID);
			foreach (DataRow dr in dt.Rows)
			{
				ChartDataSourceHelper csdh = new ChartDataSourceHelper();
				byte[][] Charts = new byte[2][];
				DataTable dtPairsBySubtest = dtValidPairs.Select("SubTestName='" + dr["TestType"].ToString() + "'").CopyToDataTable();
				int[] IDsByName = DataSourceHelper.GetValidPairsIDsByPairName(dtPairsBySubtest, validPairsPass, "PairName");

				if (HasCharts)
				{
					Charts = csdh.GetChartByTestTypeName(_project, dr["TestType"].ToString(), _testID, AutoTestVec, startFreq, stopFreq, JobType, chartType, _nvp, _unitType, IDsByName, ShowAxisTitles);
					// A null array leaves the row without charts; an exception while storing them,
					// such as from a one-entry array, is logged and the loop continues.
					if (Charts != null)
					{
						try
						{
							dr["DHChart"] = Charts[0];
							dr["RHChart"] = dr["TestType"].ToString() == "Insertion Loss" ? null : Charts[1];
						}
						catch (Exception e)
						{
							Console.WriteLine("GetValidSubTestsWithCharts->" + e.Message);
                        }						
					}
				}
			}
			
			dt.DefaultView.Sort = "OrderByID";
			return dt.DefaultView.ToTable();
		}

		/// <summary>
		/// Expands each dTable row (it needs TestType and TestTypeID columns) into five rows,
		/// ValueTypeID 1 to 5, with cells DH1, RH1, DH2 and RH2 read from the matching LANTEK data
		/// rows; sub-tests without matches add nothing.
		/// </summary>
		internal DataTable GetValueTypes(DataTable dTable)
		{
			string[] ValueTypeList = { "WorstPair", "Value", "Freq", "Limit", "Margin" };
			int[] ValueTypeID = { 1, 2, 3, 4, 5 };
			DataTable SubTestVT = GetValueTypeSchema();

			DataSourceHelper dh = new DataSourceHelper(_project);
			DataTable FTSubTests = dh.GetDataTable(("LANTEK"), _testID, 1, _unitType, Utilities.WiremapOptions.STD, ChartType.Standard, "Twisted Pair", false, true) as DataTable;
			// Value and Freq both read WorstCaseValue and are split apart at '@' below.
			string[] FieldstoFT = { "Pair", "WorstCaseValue", "WorstCaseValue", "Limit", "Margin" };
			string[] FieldstoST = { "Pair", "WorstOverallValue", "WorstOverallValue", "WorstOverallLimit", "WorstOverallMargin" };

			foreach (DataRow dr in dTable.Rows)
			{

				DataRow[] Drow = FTSubTests.Select("TestType='" + dr["TestType"].ToString() + "'");
				if (Drow == null)
				{
					continue;
				}
				if (Drow.Length == 0)
				{
					continue;
				}
				for (int i = 0; i < ValueTypeList.Length; i++)
				{
					DataRow drnew = SubTestVT.NewRow();
					drnew["TestID"] = _testID;
					drnew["TestTypeID"] = dr["TestTypeID"];
					drnew["TestType"] = dr["TestType"];
					drnew["ValueTypeID"] = ValueTypeID[i];
					drnew["ValueType"] = ValueTypeList[i];

					// Matching rows are read by position: rows 0 and 1 feed DH1 and RH1, and rows
					// 2 and 3 feed DH2 and RH2, so fewer than four rows (two for Attenuation)
					// throws an index exception.
					drnew["DH1"] = Drow[0][FieldstoFT[i]].ToString().Replace("dB", "");
					drnew["RH1"] = Drow[1][FieldstoFT[i]].ToString().Replace("dB", "");
					// For Attenuation the second row moves to DH2, RH1 is blanked, and RH2 stays
					// DBNull, which reads as empty in the checks below.
					if (dr["TestType"].ToString() == Utilities.TS.Attenuation)
					{
						drnew["DH2"] = drnew["RH1"];
						drnew["RH1"] = "";
					}
					else
					{
						drnew["DH2"] = Drow[2][FieldstoFT[i]].ToString().Replace("dB", "");
						drnew["RH2"] = Drow[3][FieldstoFT[i]].ToString().Replace("dB", "");
					}
					// Value keeps the part before '@': "35.2@100MHz" (dB already removed) becomes
					// "35.2".
					if (i == 1)
					{
						if (drnew["DH1"].ToString() != "")
							drnew["DH1"] = drnew["DH1"].ToString().Split('@').GetValue(0).ToString().Replace("dB", "").Replace("MHz", "");
						if (drnew["RH1"].ToString() != "")
							drnew["RH1"] = drnew["RH1"].ToString().Split('@').GetValue(0).ToString().Replace("dB", "").Replace("MHz", "");
						if (drnew["DH2"].ToString() != "")
							drnew["DH2"] = drnew["DH2"].ToString().Split('@').GetValue(0).ToString().Replace("dB", "").Replace("MHz", "");
						if (drnew["RH2"].ToString() != "")
							drnew["RH2"] = drnew["RH2"].ToString().Split('@').GetValue(0).ToString().Replace("dB", "").Replace("MHz", "");
					}
					// Freq keeps the part after '@' without "MHz": "35.2@100MHz" becomes "100". A
					// non-empty cell without '@' has no second part and throws here.
					if (i == 2)
					{
						if (drnew["DH1"].ToString() != "")
							drnew["DH1"] = drnew["DH1"].ToString().Split('@').GetValue(1).ToString().Replace("dB", "").Replace("MHz", "");
						if (drnew["RH1"].ToString() != "")
							drnew["RH1"] = drnew["RH1"].ToString().Split('@').GetValue(1).ToString().Replace("dB", "").Replace("MHz", "");
						if (drnew["DH2"].ToString() != "")
							drnew["DH2"] = drnew["DH2"].ToString().Split('@').GetValue(1).ToString().Replace("dB", "").Replace("MHz", "");
						if (drnew["RH2"].ToString() != "")
							drnew["RH2"] = drnew["RH2"].ToString().Split('@').GetValue(1).ToString().Replace("dB", "").Replace("MHz", "");
					}
					SubTestVT.Rows.Add(drnew);
				}
			}
			return SubTestVT;
		}

		#region Schemas

		private DataTable GetSchema()
		{
			return new DataTable()
			{
				Columns = { 
                                           {"TestID", typeof(Int32)},
                                           {"TestTypeID", typeof(Int32)},
                                           {"TestType", typeof(string)},
                                           {"DHChart", typeof(Byte[])},
                                            {"RHChart", typeof(Byte[])},
										   {"OrderByID", typeof(Int32)},
			                               {"Result", typeof(string)},
			                               {"ResultIcon", typeof(byte[])},

                                       },
				TableName = "SubTests"
			};
		}
		/// <summary>
		/// Cells are strings because they hold text cut from formatted values.
		/// </summary>
		private DataTable GetValueTypeSchema()
		{

			return new DataTable()
			{
				Columns = { 						   
						   {"TestID", typeof(Int32)},
                           {"TestTypeID", typeof(Int32)},
                           {"TestType", typeof(string)},
						   {"ValueTypeID", typeof(Int32)},
						   {"ValueType", typeof(string)},
						   
						   {"DH1", typeof(string)},
						   {"DH2", typeof(string)},
						   {"RH1", typeof(string)},
						   {"RH2", typeof(string)},
                                       },
				TableName = "SubTestValueTypes"
			};
		}

		#endregion
	}

}

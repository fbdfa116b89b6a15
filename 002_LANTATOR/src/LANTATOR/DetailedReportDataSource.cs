/*
 * Builds a pair data table for one test, with one row per value type (each wire pair or the Cx
 * row, then Limit and Result) and one column per sub-test, such as Propagation Delay, Length or
 * Headroom. GetPairData reads the LANTEK data table once and keeps only the seven sub-tests listed
 * in TestTypeColumns. It then copies trimmed cell text into the matching column. Any failure
 * yields null.
 */
using System;
using System.Data;
using System.Linq;

namespace LANTATOR
{
	public class DetailedReportDataSource
	{
		LRSProject _project;
		int _testID;
		UnitType _unitType;
        /// <summary>
        /// The names are quoted so String.Join can build an IN filter. Position plus two gives the
        /// target column in GetSchema, so the order must match: "'Length'" at 3 fills column 5,
        /// "Length".
        /// </summary>
        public string[] TestTypeColumns = new string[] { "'Propagation Delay'", "'Delay Skew'", "'DC Resistance'", "'Length'", "'Headroom'", "'Capacitance'", "'Impedance'" };

		public DetailedReportDataSource(LRSProject Project, int TestID, UnitType UnitType)
		{
			_project = Project;
			_testID = TestID;
			_unitType = UnitType;
		}

		public DataTable GetPairData(Boolean isCoax=false) 
		{
			DataSourceHelper dh = new DataSourceHelper(_project);
			try
			{
				DataTable FTSubTests = dh.GetDataTable(("LANTEK"), _testID, 3, _unitType, Utilities.WiremapOptions.STD, ChartType.Standard, "Twisted Pair", true, false) as DataTable;
				if (FTSubTests != null)
				{
					string[] FieldstoFT;
					if (!isCoax)
                        FieldstoFT = new string[] { "7-8", "3-6", "5-4", "1-2", "Limit", "Result" };
					else
                        FieldstoFT = new string[] { "Cx", "Limit", "Result" };

					// Source column indexes run parallel to FieldstoFT: pair "7-8" reads column 4
					// and Result reads column 9 of each source row.
					string[] FieldstoST;
					if (!isCoax)
                        FieldstoST = new string[] { "4", "5", "6", "7", "8", "9" };
					else
                        FieldstoST = new string[] { "6", "8", "9" };
					// Seeds one empty row per value type, which is filled column by column below.
					DataTable PairTV = GetSchema();
					for (int i = 0; i < FieldstoFT.Length; i++)
					{
						DataRow dr = PairTV.NewRow();
						dr["ValueType"] = FieldstoFT[i];
						PairTV.Rows.Add(dr);
					}
					foreach (DataRow rowPair in FTSubTests.Select("TestType in (" + String.Join(",", TestTypeColumns)+")"))
					{
						for (int r = 0; r < FieldstoFT.Length; r++)
						{
							DataRow[] Drow = PairTV.Select("ValueType='" + FieldstoFT[r] + "'");
							if (Drow == null)
							{
								continue;
							}
							if (Drow.Count()<1)
							{
								continue;
							}
							var C1 = Drow.First();
							C1["TestID"] = rowPair["TestID"];
							// Headroom reads only column 3 for the first row and column 9 for the
							// Result row (r 5, reached only in the non-coax case); its other rows
							// get an empty string.
							if (rowPair["TestType"].ToString().Equals("Headroom"))
							{
								switch (r)
								{
									case 0:
										string[] r0 = rowPair[3].ToString().Split(' ');
										C1[(Array.FindIndex(TestTypeColumns, row => row.Contains(rowPair["TestType"].ToString()))) + 2] = r0.Length == 1 ? r0[0] : r0[r0.Length - 2];
										break;
									case 5:
										string[] r5 = rowPair[9].ToString().Split(' ');
										C1[(Array.FindIndex(TestTypeColumns, row => row.Contains(rowPair["TestType"].ToString()))) + 2] = r5.Length == 1 ? r5[0] : r5[r5.Length - 2];
										break;
									default:
										string[] rd = "".Split(' ');
										C1[(Array.FindIndex(TestTypeColumns, row => row.Contains(rowPair["TestType"].ToString()))) + 2] = rd.Length == 1 ? rd[0] : rd[rd.Length - 2];
										break;
								}
							}
							else
							{
								// A single token is kept as is, otherwise the second-to-last
								// token, so "42.0 m" stores "42.0".
								string[] spt = rowPair[Convert.ToInt32(FieldstoST[r])].ToString().Split(' ');
								C1[(Array.FindIndex(TestTypeColumns,row => row.Contains(rowPair["TestType"].ToString()))) + 2] = spt.Length == 1 ? spt[0] : spt[spt.Length - 2];
							}
						}
					}
					return PairTV;
				}
			}
			catch (Exception e)
			{
				// Errors are written to the console and the method returns null, the same as when
				// no data table comes back.
				Console.WriteLine("GetPairDataTable->" + e.Message);
			}
            return null;
        }
		#region Schemas

		private DataTable GetSchema()
		{
			return new DataTable()
			{
				Columns = { 
                                           {"TestID", typeof(Int32)},
                                           {"ValueType", typeof(string)},
                                            {"Propagation Delay", typeof(string)},
                                            {"Delay Skew", typeof(string)},
                                            {"DC Resistance", typeof(string)},
                                            {"Length", typeof(string)},
                                            {"HeadRoom", typeof(string)},
                                            {"Capacitance", typeof(string)},
                                            {"Impedance", typeof(string)}
                                       },
				TableName = "PairData"
			};
		}

		#endregion
	}
}

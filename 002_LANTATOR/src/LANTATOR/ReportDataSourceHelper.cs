/*
 * Builds the DataSets behind cable test reports by filling SQL templates with a list of test IDs
 * and running them against the current project. GetDetailedDataset and GetSignalTekDataset each
 * fill an array of queries and a matching array of table names, replace the @TestIDs placeholder,
 * and fetch every table in one GetDataSet call. They then add an empty Wiremap table and link each
 * child table to the first table, Tests, by TestID. Wiremap images are added row by row, and
 * detailed reports also get chart images per sub-test, while a DevExpress wait form shows
 * progress. The query arrays, the project and the unit type are static and shared, so Project must
 * be set first, and two overlapping calls would overwrite each other's query arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using LANTATOR;
using DevExpress.XtraCharts;
using ZedGraph;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using System.Threading;

namespace LANTATOR
{
    /// <summary>
    /// All members shown are static, so callers use the class without creating an instance.
    /// </summary>
    class ReportDataSourceHelper
    {
        private const string SingleTestReplaceString = "@SingleID";
        /// <summary>
        /// Placeholder that ApplyFilterToQueryArray and GetSingleLineDataset replace with the
        /// comma-separated test IDs; every template's IN list is written with it.
        /// </summary>
        private const string TestReplaceString = "@TestIDs";
        private const string TestTypeReplaceString = "@TestTypeID";
        /// <summary>
        /// Parent query for the Tests table. Test.ID is repeated as TestID, the key every relation
        /// in CreateDataSetRelationships uses. Result reads 'Fail' only when TestFail is 1, so 0 or
        /// null give 'Pass'. The inner join leaves out tests whose ParentID has no Folder row.
        /// </summary>
        private const string SQLQueryTest = "Select " +
                                                                   "Test.ID As TestID, Test.* , " +
                                                                   "Case WHEN Test.TestFail=1 THEN 'Fail' ELSE 'Pass' End As Result, " +
                                                                   "Folder.Name as JobName from Test " +
                                                                   "Inner Join Folder on Test.ParentID=Folder.ID Where Test.ID in (@TestIDs) ";
        /// <summary>
        /// Project every query runs against. Every builder dereferences it, so it must be set
        /// through Project before any of them is called.
        /// </summary>
        private static LRSProject _project = null;

        /// <summary>
        /// Detailed-report queries, index-aligned with QueryNames: the query at index i fills the
        /// table named QueryNames[i]. ApplyFilterToQueryArray overwrites these entries in place, so
        /// CreateQueryArray copies the templates back in before each use.
        /// </summary>
        private static string[] SQLQueries = new string[4];
        private static string[] QueryNames = new string[4] { "Tests", "PairData", "SubTests","PassFail" };

        /// <summary>
        /// GetDetailedDataset assigns these templates on every call, before CreateQueryArray copies
        /// them into SQLQueries.
        /// </summary>
        private static string SQLQueryPairData = "";
        private static string _SQLQuerySubTests = "";
        private static string SQLQueryLantekPassFail ="";

        /// <summary>
        /// Single-line report query. Length is the smallest of the four Value columns, divided by
        /// ten and multiplied by 3.2808. For Values 305, 298, 310 and 301 the second wins: 29.8 ×
        /// 3.2808 = 97.77, shown as '97.8 ft.'. The left join keeps tests with no Length row; every
        /// comparison then fails and the else branch, which uses Value1, is taken.
        /// </summary>
        private static string SQlQuerySingleLineTest="Select A.ID as TestID, A.*, B.Name As JobName, Case \r\n"+
                        "                        When C.Value1<=C.Value2 And C.Value1<=C.Value3 And C.Value1<=C.Value4 Then Convert(nvarchar,Convert(decimal(10,1),(Cast(C.Value1 AS Float) /10.0) * 3.2808)) + ' ft.'\r\n"+
                        "                        When C.Value2<=C.Value1 And C.Value2<=C.Value3 And C.Value2<=C.Value4 Then Convert(nvarchar,Convert(decimal(10,1),(Cast(C.Value2 AS Float) /10.0) * 3.2808)) + ' ft.'\r\n"+
                        "                        When C.Value3<=C.Value1 And C.Value3<=C.Value2 And C.Value3<=C.Value4 Then Convert(nvarchar,Convert(decimal(10,1),(Cast(C.Value3 AS Float) /10.0) * 3.2808)) + ' ft.'\r\n"+
                        "                        When C.Value4<=C.Value1 And C.Value4<=C.Value2 And C.Value4<=C.Value3 Then Convert(nvarchar,Convert(decimal(10,1),(Cast(C.Value4 AS Float) /10.0) * 3.2808)) + ' ft.'\r\n"+
                        "                        else\r\n"+
                        "                        Convert(nvarchar,Convert(decimal(10,1), (Cast(C.Value1 AS Float) /10.0) * 3.2808)) + ' ft.' End As Length                                                                                \r\n"+
                       "                        from Test A\r\n"+
                       "                        Inner Join Folder B\r\n"+
                       "                        on A.ParentID=B.ID\r\n"+
                       "                        Left Outer Join Length C\r\n"+
                       "                        On A.ID=C.ParentID\r\n"+
                       "                        Where A.ID in (@TestIDs)";


        /// <summary>
        /// SignalTek summary query. Each check reads 'Pass' only when its Result is 2. Because the
        /// joins are outer, a test with no Wiremap, Link or Performance row of a given Type reports
        /// 'Fail' for that check, while DHCP and Ping stay null when no row exists. Performance
        /// rows are split by Type 4, 8, 16 and 32 into Cable, VOIP, Web and Video.
        /// </summary>
        public static string SQlQuerySignalTekSummary="Select a.ID as TestID, a.TestName, a.DateTime, Case When b.Result=2 Then 'Pass' Else 'Fail' End As Wiremap, Case When c.Result=2 Then 'Pass' Else 'Fail' End As Link,Case When d.Result=2 Then 'Pass' Else 'Fail' End As Cable,Case When e.Result=2 Then 'Pass' Else 'Fail' End As VOIP,Case When f.Result=2 Then 'Pass' Else 'Fail' End As Web,Case When g.Result=2 Then 'Pass' Else 'Fail' End As Video,Case When h.Result Is null Then null When h.Result=2 Then 'Pass' Else 'Fail' End As DHCP,Case When i.Result Is null Then null When i.Result=2 Then 'Pass' Else 'Fail' End As Ping from Test a left outer join S_Wiremap b on b.ParentID=a.ID left outer join S_Link c on c.ParentID=a.ID left outer join (Select ParentID, Result from S_Performance Where Type=4) As d on d.ParentID=a.ID left outer join (Select ParentID, Result from S_Performance Where Type=8) As e on e.ParentID=a.ID left outer join  (Select ParentID, Result from S_Performance Where Type=16) As f on f.ParentID=a.ID left outer join (Select ParentID, Result from S_Performance Where Type=32) As g on g.ParentID=a.ID left outer join S_DHCP h on h.ParentID=a.ID left outer join S_Ping i on i.ParentID=a.ParentID Where a.ID in (@TestIDs)";

        /// <summary>
        /// Replaced by CreateQueryArraySignalTek on every call and filled from index 0, so unused
        /// slots are trailing nulls.
        /// </summary>
        private static string[] SQLQueriesSignalTek = new string[4];
        /// <summary>
        /// Table names matching SQLQueriesSignalTek by index. This array is never reallocated, so
        /// only the slots filled by the current call are renamed.
        /// </summary>
        private static string[] QueryNamesSignalTek = new string[4] { "Tests", "Summary","Link","Performance" };

        /// <summary>
        /// The backing field is static, so setting this changes the project for every later call.
        /// </summary>
        public static LRSProject Project
        {
            get { return ReportDataSourceHelper._project; }
            set { ReportDataSourceHelper._project = value; }
        }

        private static UnitType _UnitType;
        /// <summary>
        /// Unit used by GetSingleLineDataset when it converts its feet-based query.
        /// GetDetailedDataset takes its own UnitType parameter instead of reading this.
        /// </summary>
        public static UnitType UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }

        /// <summary>
        /// Private wrapper over _SQLQuerySubTests; GetDetailedDataset sets it from
        /// SubTestQueryHelper on each call.
        /// </summary>
        private static string SQLQuerySubTests
        {
            get { return ReportDataSourceHelper._SQLQuerySubTests; }
            set { ReportDataSourceHelper._SQLQuerySubTests = value; }
        }

        /// <summary>
        /// One label shared by all callers. AddLantekChart writes each progress message to it and
        /// refreshes it, so a form that places Label on screen shows the same text as the wait
        /// form.
        /// </summary>
        private static DevExpress.XtraEditors.LabelControl _label = new DevExpress.XtraEditors.LabelControl();
        public static DevExpress.XtraEditors.LabelControl Label
        {
            get { return _label; }
        }

        /// <summary>
        /// Builds the detailed LanTEK data: Tests, PairData, SubTests and PassFail from one
        /// GetDataSet call, then a Wiremap table, wiremap images and, when IncludeCharts is set,
        /// chart images. Returns null when WaitForm2.AllProcessessShouldBreak is seen at a
        /// checkpoint, when GetDataSet returns null, or on any exception, which is only written to
        /// the console.
        /// </summary>
        public static DataSet GetDetailedDataset(string Filter, UnitType UnitType, Utilities.WiremapOptions WiremapType, ChartType ChartType, bool IsLanTEKI, Report.Type ReportType, bool IncludeWiremap = true, bool IncludeCharts = true, bool ShowProgressbar = true, Form ParentForm = null)
        {
            if (WaitForm2.AllProcessessShouldBreak) return null;
            bool HasSplashFormOpen = false;
            try
            {
                // HasSplashFormOpen records that the splash was shown, so the catch block knows it
                // has a form to close.
                if (ShowProgressbar)
                {
                    SplashScreenManager.ShowForm(ParentForm,typeof(WaitForm1), true, true, false);
                    SplashScreenManager.Default.SetWaitFormDescription(Utilities.TS.InitializingStage+"...");
                    HasSplashFormOpen = true;
                }
                if (WaitForm2.AllProcessessShouldBreak) return null;
                // The SubTests query text is read fresh on each call. AddLantekChart reads
                // TestType, PairID, TestTypeID and HeadType from the table it produces, so those
                // columns must be present.
                SQLQuerySubTests = SubTestQueryHelper.SubTestQuery;
                // PairData has one row per test and measurement, unioned across Length, Delay
                // (used twice, for delay and skew), Resistance, Capacitance, Impedance and
                // Headroom. Every branch must return the same ten columns in order, or UNION ALL
                // fails. Stored values are tenths: Length Value1 = 305 gives 30.5 × 3.2808 =
                // 100.06, shown as '100.1 ft.'. Bits 1, 2, 4 and 8 of Pass and Marginal belong to
                // pairs 7,8, 3,6, 5,4 and 1,2. Clear in both gives '✓', marginal only '*✓', both
                // set '*X', and the pass bit alone 'X'.
                SQLQueryPairData = DataSourceHelper.GetStringFeetToMeterPF(UnitType,DataSourceHelper.GetStringFeetToMeter(UnitType,
                 " Select ParentID as TestID, 1 As TestTypeID, 'Length' As TestType, '' As [----],    Case WHEN (Limit/10 * 3.2808)=0 THEN 'n/a' WHEN (Pass & 1)=0 And (Marginal & 1)=0 THEN '✓  '  WHEN (Pass & 1)=0 And (Marginal & 1)<>0 THEN '*✓ '  WHEN (Pass & 1)<>0 And (Marginal & 1)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value1 / 10.0) * 3.2808)) + ' ft.' As [7,8],   Case WHEN (Limit/10 * 3.2808)=0 THEN 'n/a' WHEN (Pass & 2)=0 And (Marginal & 2)=0 THEN '✓  '  WHEN (Pass & 2)=0 And (Marginal & 2)<>0 THEN '*✓ '  WHEN (Pass & 2)<>0 And (Marginal & 2)<>0 THEN '*X  ' Else 'X   '  End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value2 / 10.0) * 3.2808)) + ' ft.'  As [3,6],   Case WHEN (Limit/10 * 3.2808)=0 THEN 'n/a' WHEN (Pass & 4)=0 And (Marginal & 4)=0 THEN '✓  '  WHEN (Pass & 4)=0 And (Marginal & 4)<>0 THEN '*✓ '  WHEN (Pass & 4)<>0 And (Marginal & 4)<>0 THEN '*X  ' Else 'X   '  End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value3 / 10.0) * 3.2808)) + ' ft.'  As [5,4],   Case WHEN (Limit/10 * 3.2808)=0 THEN 'n/a' WHEN (Pass & 8)=0 And (Marginal & 8)=0 THEN '✓  '  WHEN (Pass & 8)=0 And (Marginal & 8)<>0 THEN '*✓ '  WHEN (Pass & 8)<>0 And (Marginal & 8)<>0 THEN '*X  ' Else 'X   '  End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value4 / 10.0) * 3.2808)) + ' ft.'  As [1,2],  '<' + Convert(nvarchar,Convert(Decimal(10,1),Limit / 10 * 3.2808)) + ' ft.' As [Limit],   Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue  From Length Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 2 As TestTypeID, 'Propagation Delay' As TestType, '' As [----],     Case WHEN (DelayLimit/10)>0 And (Delay1/10)<(DelayLimit/10) THEN '✓  '  WHEN (DelayLimit/10)<=0 THEN 'n/a' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Delay1/10.0 )) + ' ns' As [7,8],   Case WHEN (DelayLimit/10)>0 And (Delay2/10)<(DelayLimit/10)  THEN '✓  '  WHEN (DelayLimit/10)<=0 THEN 'n/a' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Delay2/10.0 )) + ' ns' As [3,6],   Case WHEN (DelayLimit/10)>0 And (Delay3/10)<(DelayLimit/10)  THEN '✓  '  WHEN (DelayLimit/10)<=0 THEN 'n/a' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Delay3/10.0 )) + ' ns'  As [5,4],   Case WHEN (DelayLimit/10)>0 And (Delay4/10)<(DelayLimit/10)  THEN '✓  '  WHEN (DelayLimit/10)<=0 THEN 'n/a' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Delay4/10.0 )) + ' ns' As [1,2],   '<' + Convert(nvarchar,Convert(Decimal(10,1), DelayLimit / 10)) + ' ns' As [Limit],   Case When (DelayLimit/10)>0 And (Delay1/10)<(DelayLimit/10)  And (Delay2/10)<(DelayLimit/10)  And (Delay3/10)<(DelayLimit/10)  And (Delay4/10)<(DelayLimit/10) THEN 'Pass' Else 'Fail' End As ResultValue  From Delay Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 3 As TestTypeID, 'Delay Skew' As TestType,  '' As [----],    Case WHEN (SkewLimit/10)>0 And (Skew1/10)<(SkewLimit/10) THEN '✓  '  WHEN (SkewLimit/10)<=0 THEN 'n/a' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1), Skew1/10.0)) + ' ns' As [7,8],   Case WHEN (SkewLimit/10)>0 And (Skew2/10)<(SkewLimit/10) THEN '✓  '  WHEN (SkewLimit/10)<=0 THEN 'n/a' Else 'X   ' End  + '  ' + Convert(nvarchar,Convert(Decimal(10,1), Skew2/10.0)) + ' ns' As [3,6],   Case WHEN (SkewLimit/10)>0 And (Skew3/10)<(SkewLimit/10) THEN '✓  '  WHEN (SkewLimit/10)<=0 THEN 'n/a' Else 'X   ' End  + '  ' + Convert(nvarchar,Convert(Decimal(10,1), Skew3/10.0)) + ' ns'  As [5,4],   Case WHEN (SkewLimit/10)>0 And (Skew4/10)<(SkewLimit/10) THEN '✓  '  WHEN (SkewLimit/10)<=0 THEN 'n/a' Else 'X   ' End  + '  ' + Convert(nvarchar,Convert(Decimal(10,1), Skew4/10.0)) + ' ns' As [1,2],  '<' + Convert(nvarchar,Convert(Decimal(10,1), SkewLimit/10)) + ' ns' As [Limit],   Case When (SkewLimit/10)>0 And (Skew1/10)<(SkewLimit/10)  And (Skew2/10)<(SkewLimit/10)  And (Skew3/10)<(SkewLimit/10)  And (Skew4/10)<(SkewLimit/10)  THEN 'Pass' Else 'Fail' End As ResultValue  From Delay Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 4 As TestTypeID, 'DC Resistance' As TestType,  '' As [----],    Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 1)=0 And (Marginal & 1)=0 THEN '✓  '  WHEN (Pass & 1)=0 And (Marginal & 1)<>0 THEN '*✓ '  WHEN (Pass & 1)<>0 And (Marginal & 1)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value1/10.0)) + ' ohms' As [7,8],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 2)=0 And (Marginal & 2)=0 THEN '✓  '  WHEN (Pass & 2)=0 And (Marginal & 2)<>0 THEN '*✓ '  WHEN (Pass & 2)<>0 And (Marginal & 2)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value2/10.0)) + ' ohms' As [3,6],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 4)=0 And (Marginal & 4)=0 THEN '✓  '  WHEN (Pass & 4)=0 And (Marginal & 4)<>0 THEN '*✓ '  WHEN (Pass & 4)<>0 And (Marginal & 4)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value3/10.0)) + ' ohms' As [5,4],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 8)=0 And (Marginal & 8)=0 THEN '✓  '  WHEN (Pass & 8)=0 And (Marginal & 8)<>0 THEN '*✓ '  WHEN (Pass & 8)<>0 And (Marginal & 8)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value4/10.0)) + ' ohms' As [1,2],  '<' + Convert(nvarchar,Convert(Decimal(10,1), Limit/10)) + ' ohms'  As [Limit],   Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue  From Resistance Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 5 As TestTypeID, 'Capacitance' As TestType, '' As [----],       Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 1)=0 And (Marginal & 1)=0 THEN '✓  '  WHEN (Pass & 1)=0 And (Marginal & 1)<>0 THEN '*✓ '  WHEN (Pass & 1)<>0 And (Marginal & 1)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value1 / 10.0) / 3.2808)) + ' pf/ft.' As [7,8],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 2)=0 And (Marginal & 2)=0 THEN '✓  '  WHEN (Pass & 2)=0 And (Marginal & 2)<>0 THEN '*✓ '  WHEN (Pass & 2)<>0 And (Marginal & 2)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value2 / 10.0) / 3.2808)) + ' pf/ft.' As [3,6],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 4)=0 And (Marginal & 4)=0 THEN '✓  '  WHEN (Pass & 4)=0 And (Marginal & 4)<>0 THEN '*✓ '  WHEN (Pass & 4)<>0 And (Marginal & 4)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value3 / 10.0) / 3.2808)) + ' pf/ft.' As [5,4],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 8)=0 And (Marginal & 8)=0 THEN '✓  '  WHEN (Pass & 8)=0 And (Marginal & 8)<>0 THEN '*✓ '  WHEN (Pass & 8)<>0 And (Marginal & 8)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value4 / 10.0) / 3.2808)) + ' pf/ft.' As [1,2],  '<' + Convert(nvarchar,Convert(Decimal(10,1), (Limit / 10) / 3.2808)) + ' pf/ft.' As [Limit],   Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue  From Capacitance Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 6 As TestTypeID, 'Impedance' As TestType, '' As [----],       Case WHEN ([Min]/10)=0 THEN 'n/a' WHEN (Pass & 1)=0 And (Marginal & 1)=0 THEN '✓  '  WHEN (Pass & 1)=0 And (Marginal & 1)<>0 THEN '*✓ '  WHEN (Pass & 1)<>0 And (Marginal & 1)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value1 / 10.0 )) + ' ohms'  As [7,8],   Case WHEN ([Min]/10)=0 THEN 'n/a' WHEN (Pass & 2)=0 And (Marginal & 2)=0 THEN '✓  '  WHEN (Pass & 2)=0 And (Marginal & 2)<>0 THEN '*✓ '  WHEN (Pass & 2)<>0 And (Marginal & 2)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value2 / 10.0 )) + ' ohms' As [3,6],   Case WHEN ([Min]/10)=0 THEN 'n/a' WHEN (Pass & 4)=0 And (Marginal & 4)=0 THEN '✓  '  WHEN (Pass & 4)=0 And (Marginal & 4)<>0 THEN '*✓ '  WHEN (Pass & 4)<>0 And (Marginal & 4)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value3 / 10.0 )) + ' ohms' As [5,4],   Case WHEN ([Min]/10)=0 THEN 'n/a' WHEN (Pass & 8)=0 And (Marginal & 8)=0 THEN '✓  '  WHEN (Pass & 8)=0 And (Marginal & 8)<>0 THEN '*✓ '  WHEN (Pass & 8)<>0 And (Marginal & 8)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value4 / 10.0 )) + ' ohms'  As [1,2],  Convert(nvarchar,Convert(Decimal(10,1), ([Min] / 10))) + ' - ' + Convert(nvarchar,Convert(Decimal(10,1), ([Max] / 10))) + ' ohms' As [Limit],   Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue  From Impedance Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 7 As TestTypeID, 'Headroom' As TestType,    Case WHEN (Pass & 1)=0 And (Marginal & 1)=0 THEN '✓  '  WHEN (Pass & 1)=0 And (Marginal & 1)<>0 THEN '*✓ '  WHEN (Pass & 1)<>0 And (Marginal & 1)<>0 THEN '*X ' Else 'X  ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value/10.0)) + ' dB' As [----], ''  As [7,8],   '' As [3,6],   '' As [5,4],   '' As [1,2],  '' As [Limit],   Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue  From Headroom Where ParentID in (@TestIDs) "));


                // PassFail grades the near and far end of each sub-test. An end is 'Pass' with no
                // pass bits set, '*Pass' with only marginal bits set, '*Fail' when every set pass
                // bit is also marginal, and otherwise 'Fail'. For Pass_NE = 5 and Marginal_NE = 7,
                // 5 & 7 = 5, giving '*Fail'; with Marginal_NE = 4 the result is 'Fail'. The outer
                // CASE keeps the worse end in the order Fail, *Fail, *Pass, NA, Pass. The empty
                // FEResult of Insertion Loss and Wiremap matches none of these, so their NE result
                // decides. TD rows are always 'NA'.
                SQLQueryLantekPassFail = "Select TestID, TestType,\r\n"+
                "Case\r\n"+
                "WHEN NEResult='Fail' OR FEResult='Fail' THEN 'Fail'\r\n"+
                "WHEN NEResult='*Fail' OR FEResult='*Fail' THEN '*Fail'\r\n"+
                "WHEN NEResult='*Pass' OR FEResult='*Pass' THEN '*Pass'\r\n"+
                "WHEN NEResult='NA' OR FEResult='NA' THEN 'NA'\r\n"+
                "ELSE 'Pass' END As Result \r\n"+
                " FROM (\r\n\r\n"+

                "Select ParentID as TestID, 'NEXT' As TestType, CASE\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS NEResult,\r\n"+
                "Case\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS FEResult\r\n"+
                "from [NEXT] where Parentid in (@TestIDs)\r\n"+
                "Union All\r\n"+
                "Select ParentID as TestID, 'Return Loss' As TestType, CASE\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS NEResult,\r\n"+
                "Case\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS FEResult\r\n"+
                "from RtnLoss where Parentid in (@TestIDs)\r\n"+
                "Union All\r\n"+
                "Select ParentID as TestID, 'Insertion Loss' As TestType, CASE\r\n"+
                "WHEN Pass=0 AND Marginal=0 THEN 'Pass'\r\n"+
                "WHEN Pass=0 AND Marginal<>0 THEN '*Pass'\r\n"+
                "WHEN Pass & Marginal=Pass THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS NEResult,'' As FEResult\r\n"+
                "from Attenuation where Parentid in (@TestIDs)\r\n"+
                "Union All\r\n"+
                "Select ParentID as TestID, 'ACR-N' As TestType, CASE\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS NEResult,\r\n"+
                "Case\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS FEResult\r\n"+
                "from ACRN where Parentid in (@TestIDs)\r\n"+
                "Union All\r\n"+
                "Select ParentID as TestID, 'ACR-F' As TestType, CASE\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS NEResult,\r\n"+
                "Case\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS FEResult\r\n"+
                "from ACRF where Parentid in (@TestIDs)\r\n"+
                "Union All\r\n"+
                "Select ParentID as TestID, 'PS NEXT' As TestType, CASE\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS NEResult,\r\n"+
                "Case\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS FEResult\r\n"+
                "from PSNEXT where Parentid in (@TestIDs)\r\n"+
                "Union All\r\n"+
                "Select ParentID as TestID, 'PS ACR-N' As TestType, CASE\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS NEResult,\r\n"+
                "Case\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS FEResult\r\n"+
                "from PSACRN where Parentid in (@TestIDs)\r\n"+
                "Union All\r\n"+
                "Select ParentID as TestID, 'PS ACR-F' As TestType, CASE\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS NEResult,\r\n"+
                "Case\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'\r\n"+
                "WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'\r\n"+
                "WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'\r\n"+
                "ELSE 'Fail' END AS FEResult\r\n"+
                "from PSACRF where Parentid in (@TestIDs)\r\n"+
                "Union All\r\n"+
                "Select  ParentID as TestID, 'Wiremap' As TestType, CASE \r\n"+
                "WHEN Pass=0 Then \r\n"+
                "'Pass' ELSE 'Fail' End As NEResult, '' AS FEResult  from Wiremap\r\n"+
                        "where Parentid in (@TestIDs)\r\n"+
                "Union All\r\n"+
                "Select ParentID as TestID, 'TD NEXT' As TestType, 'NA' AS NEResult,\r\n"+
                "'NA'  AS FEResult\r\n"+
                "from [NEXT] where Parentid in (@TestIDs)\r\n"+
                "Union All\r\n"+
                "Select ParentID as TestID, 'TD Return Loss' As TestType, 'NA' AS NEResult,\r\n"+
                "'NA'  AS FEResult\r\n"+
                "from RtnLoss where Parentid in (@TestIDs)) As A ";


                // This must come after the assignments above, because it copies the current
                // template strings, placeholders intact, into SQLQueries.
                CreateQueryArray();

                // Replaces @TestIDs in all four queries. An empty or non-numeric ID throws here,
                // and the catch returns null.
                ApplyFilterToQueryArray(Filter, SQLQueries);

                if (WaitForm2.AllProcessessShouldBreak) return null;

                // Tables come back named after QueryNames. Table 0, Tests, becomes the parent of
                // every relation.
                DataSet DataSet = _project.GetDataSet(SQLQueries, QueryNames);
                if (DataSet == null) return null;
                if (WaitForm2.AllProcessessShouldBreak) return null;

                DataTable WiremapDataTable = DataSourceHelper.GetWiremapDataTable();
                //Add the Wiremap Datatable
                if (WiremapDataTable != null)
                {
                    // The Wiremap table is added empty. Its rows are filled later, one per test,
                    // when IncludeWiremap is set (by AddLantekChart when charts are included).
                    DataSet.Tables.Add(WiremapDataTable);
                    // The name 'Wiremap' is what AddLantekWiremap and the relation below look the
                    // table up by.
                    DataSet.Tables[DataSet.Tables.Count - 1].TableName = "Wiremap";

                    // Relations are created only here, after Wiremap is added, so Wiremap is
                    // linked to Tests as well. When GetWiremapDataTable returns null, the DataSet
                    // gets no relations at all.
                    DataSet = CreateDataSetRelationships(DataSet);
                }

                // Closes the initializing splash before AddLantekChart shows its own progress
                // form.
                if (ShowProgressbar)SplashScreenManager.CloseForm(false);
                // Without charts, each test still gets a Wiremap row when IncludeWiremap is set,
                // and the DataSet is returned without opening another wait form.
                if (!IncludeCharts)
                {
                    if (IncludeWiremap)
                        foreach (DataRow Row in DataSet.Tables["Tests"].Rows)
                            AddLantekWiremap(DataSet, Row, WiremapType);
                    return DataSet;
                }

                // Charts always run with a progress screen here, since the sixth argument is true
                // whatever ShowProgressbar says, and with no pair filter. The result is null if
                // the break flag is raised during chart building.
                return AddLantekChart(DataSet, ChartType, WiremapType, IsLanTEKI, IncludeWiremap, true, ParentForm, null, false, UnitType);
            }
            catch (Exception ex)
            {

                // Exceptions thrown inside AddLantekChart also end up here, so a failing chart
                // step yields null for the whole DataSet.
                if (HasSplashFormOpen)SplashScreenManager.CloseForm(false);

                Console.WriteLine("GetDetailedDataset->" + ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Brief report path that uses only Filter and UnitType; the wiremap, chart, report-type
        /// and progress arguments are accepted but not passed on.
        /// </summary>
        public static DataSet GetBriefDataset(string Filter, UnitType UnitType, Utilities.WiremapOptions WiremapType, ChartType ChartType, bool IsLanTEKI, Report.Type ReportType, bool IncludeWiremap = true, bool IncludeCharts = true, bool ShowProgressbar = true, Form ParentForm = null)
        {
            BriefReportDataSource src = new BriefReportDataSource(_project, UnitType);
            return src.GetMainTests(Filter);
        }

        /// <summary>
        /// Builds a one-table DataSet, SingleLineTests, for the single-line report. Any failure
        /// returns null, including a null Filter or an ID that is not an integer.
        /// </summary>
        public static DataSet GetSingleLineDataset(string Filter)
        {
            DataSet DataSet=null;
            try
            {
                var filters = Filter.Split(",".ToCharArray());
                // The IDs are grouped by MathHelper.Split with 4000 as its size argument, and each
                // group becomes its own query, so one IN list holds only one group's IDs.
                IEnumerable<IEnumerable<string>> filterList = MathHelper.Split(filters, 4000);
                List<IEnumerable<string>> TestFilters = filterList.ToList();

                foreach (var TestFilter in TestFilters)
                {
                    // Each ID is trimmed and parsed, so ' 12' becomes '12'. The static UnitType
                    // property, not a parameter, chooses the unit conversion.
                    DataTable TempDataTable = _project.GetDataTable(DataSourceHelper.GetStringFeetToMeter(UnitType, SQlQuerySingleLineTest.Replace(TestReplaceString, string.Join(",", TestFilter.Select(id => int.Parse(id.Trim()).ToString())))));

                    // The first group's table becomes the result table. Rows from later groups are
                    // copied in by ItemArray, which works because every group runs the same query
                    // and so has the same columns.
                    if (DataSet==null)
                    {
                        DataSet = new DataSet();
                        DataSet.Tables.Add(TempDataTable);
                        DataSet.Tables[0].TableName = "SingleLineTests";
                    }
                    else
                    {
                        foreach (DataRow dr in TempDataTable.Rows)
                        {
                            var newRow = DataSet.Tables["SingleLineTests"].NewRow();
                            newRow.ItemArray = dr.ItemArray;
                            DataSet.Tables["SingleLineTests"].Rows.Add(newRow);
                        }
                    }
                }

                return DataSet;
            }
            catch
            {

                // The exception is discarded; callers only see null.
                return null;
            }
        }
        
        /// <summary>
        /// With exactly four arguments, C# overload resolution prefers this overload over the
        /// ten-parameter one, because it needs no optional defaults. It runs the detailed pipeline
        /// with IsLanTEKI true and Report.Type.Brief, and charts and wiremaps left at their
        /// defaults.
        /// </summary>
        public static DataSet GetBriefDataset(string Filter, UnitType UnitType, Utilities.WiremapOptions WiremapType, ChartType ChartType)
        {
            try
            {
                return GetDetailedDataset(Filter, UnitType, WiremapType, ChartType,true,Report.Type.Brief);
            }
            catch { return null; }
        }

        /// <summary>
        /// Builds the SignalTek data. Tests is always queried; AddSummary adds Summary, and
        /// AddDetails adds Link, Performance and a Wiremap table whose rows are filled after the
        /// relations exist. Returns null when GetDataSet returns null or on any exception.
        /// </summary>
        public static DataSet GetSignalTekDataset(string Filter, Utilities.WiremapOptions WiremapType, bool AddSummary,bool AddDetails)
        {
            try
            {
                SplashScreenManager.ShowForm(null, typeof(WaitForm1), true, true, false);
                SplashScreenManager.Default.SetWaitFormDescription(Utilities.TS.InitializingReport+"...");
                Thread.Sleep(25);
                // Must run before ApplyFilterToQueryArray, which edits the array this call
                // creates.
                CreateQueryArraySignalTek(AddSummary,AddDetails);

                ApplyFilterToQueryArray(Filter, SQLQueriesSignalTek);

                DataSet DataSet = _project.GetDataSet(SQLQueriesSignalTek, QueryNamesSignalTek);
                if (DataSet == null) { SplashScreenManager.CloseForm(false); return null; }

                // The Wiremap table is added only with details, and AddSignalTekWiremap below
                // needs it.
                if (AddDetails)
                {
                    DataTable WiremapDataTable = DataSourceHelper.GetWiremapDataTable();
                    //Add the Wiremap Datatable
                    if (WiremapDataTable != null)
                    {
                        DataSet.Tables.Add(WiremapDataTable);
                        DataSet.Tables[DataSet.Tables.Count - 1].TableName = "Wiremap";
                    }
                }
                
                // Every table after Tests, Wiremap included, is linked to Tests by TestID here,
                // before any Wiremap row exists.
                DataSet = CreateDataSetRelationships(DataSet);

                SplashScreenManager.CloseForm(false);

                // Called after the initializing wait form closes, because AddSignalTekWiremap
                // opens its own.
                if (AddDetails)AddSignalTekWiremap(DataSet,WiremapType,true);
                return DataSet;
            }
            catch (Exception ex)
            {
                SplashScreenManager.CloseForm(false);
                Console.WriteLine("GetSignalTekDataset->" + ex.Message);
                return null;
            }
        }

        private static void ApplyFilterToQueryArray(string Filter,string[] Queries)
        {
            int x=0;
            string TestIDs = string.Join(",", Filter.Split(",".ToCharArray()).Select(id => int.Parse(id.Trim()).ToString()));

            foreach (var item in Queries)
            {
                // Null slots are skipped and do not advance x. CreateQueryArraySignalTek fills its
                // array from index 0, so its nulls come after every filled slot.
                if (item==null)continue;
                Queries[x] = item.Replace(TestReplaceString, TestIDs);
                x++;
            }
        }

        /// <summary>
        /// Create the DataSet relationship enabling browsing etc....
        /// </summary>
        /// <param name="DataSet"></param>
        /// <returns></returns>
        private static DataSet CreateDataSetRelationships(DataSet DataSet)
        {
            //Create the relationships
            for (int i = 1; i < DataSet.Tables.Count; i++)
            {
                // Table 0 is the parent, so the loop starts at 1, and PassFail gets no relation.
                // Every other table needs a TestID column, or the DataRelation constructor throws.
                if (DataSet.Tables[i].TableName.Contains("PassFail")) continue;
                // The relation is named after the child table. This constructor also creates
                // constraints, so TestID must be unique in Tests and each child TestID must exist
                // in Tests. Rows added later, such as Wiremap rows, are checked against these
                // constraints.
                DataRelation DataRelation = new DataRelation(DataSet.Tables[i].TableName, DataSet.Tables[0].Columns["TestID"], DataSet.Tables[i].Columns["TestID"]);
                DataSet.Relations.Add(DataRelation);
            }
           return DataSet;
        }

        /// <summary>
        /// Create the Query array for the queries to be sent to LazerLink
        /// </summary>
        private static void CreateQueryArray()
        {
            // The index order gives the tables their names from QueryNames: Tests, PairData,
            // SubTests, PassFail.
            SQLQueries[0] = SQLQueryTest;
            SQLQueries[1] = SQLQueryPairData;
            SQLQueries[2] = SQLQuerySubTests;
            SQLQueries[3] = SQLQueryLantekPassFail;
        }

                /// <summary>
        /// Create the Query array for the queries to be sent to LazerLink
        /// </summary>
        private static void CreateQueryArraySignalTek(bool AddSummary, bool AddDetails)
        {
            // x is the last filled slot, and slots are filled in the order Tests, Summary, Link,
            // Performance. With AddSummary false and AddDetails true, the queries are Tests, Link,
            // Performance and a null.
            int x = 0;

            // A new array on each call gives ApplyFilterToQueryArray fresh placeholder text and
            // drops the queries of earlier calls.
            SQLQueriesSignalTek = new string[4];
            SQLQueriesSignalTek[x] = SQLQueryTest;
            QueryNamesSignalTek[x] = "Tests";

            if (AddSummary)
            {
                x++;
                SQLQueriesSignalTek[x] = SQlQuerySignalTekSummary;
                QueryNamesSignalTek[x] = "Summary";
            }

            if (AddDetails)
            {
                x++;
                SQLQueriesSignalTek[x] = DataSourceHelper.S_SQLQueryLink;
                QueryNamesSignalTek[x] = "Link";
                
                x++;
                SQLQueriesSignalTek[x] = DataSourceHelper.S_SQLQueryPerformance;
                QueryNamesSignalTek[x] = "Performance";
            }
        }

        /// <summary>
        /// Add charts to the supplied DateSet (SubTests Table must be available)
        /// </summary>
        /// <param name="DataSet">The DataSet</param>
        /// <returns>The same DataSet supplied but with chart data added</returns>
        public static DataSet AddLantekChart(DataSet DataSet, ChartType ChartType, Utilities.WiremapOptions WiremapType, bool IsLanTEKI, bool IncludeWiremap=true,bool ShowProgressScreen=true,Form ParentForm=null, int[] ValidPairIDs=null,bool ApplyInvalidSubTestPairFilters=false, UnitType UnitType=UnitType.Meters)
        {
            // Returns null whenever the break flag is seen, even mid-loop after some rows already
            // hold charts, so the caller gets no DataSet at all.
            if (WaitForm2.AllProcessessShouldBreak) return null;
            if (ShowProgressScreen)SplashScreenManager.ShowForm(ParentForm,typeof(WaitForm2), true, true, false);
              if (WaitForm2.AllProcessessShouldBreak) return null;
            try
            {
                // If Chart already exists, as on a second call with the same DataSet, Add throws
                // DuplicateNameException. That is only logged, and the existing column is reused.
                DataSet.Tables["SubTests"].Columns.Add(new DataColumn("Chart", typeof(byte[])));
            }
            catch (Exception ex) { Console.WriteLine("AddLantekChart->" + ex.Message); }

            int Count = DataSet.Tables["Tests"].Rows.Count;
            int x = 0;
            // The first parent relation of SubTests, which GetDetailedDataset creates through
            // CreateDataSetRelationships. Without one, this indexer throws.
            DataRelation  parental = DataSet.Tables["SubTests"].ParentRelations[0];
            foreach (DataRow Row in DataSet.Tables["Tests"].Rows)
            {
                if (WaitForm2.AllProcessessShouldBreak)return null;
                // The Wiremap row is added before the chart check, so tests without charts still
                // get one.
                if (IncludeWiremap)
                    AddLantekWiremap(DataSet, Row, WiremapType);

                byte[][] ChartData = null;
                int TestTypeID = 0;
                int MinPairID = 0;

                int TestChildCount = Row.GetChildRows(parental).Count();
                DataSourceHelper Routine1=new DataSourceHelper(Project);
                // Tests without chart data skip the rest of the loop, including the progress
                // update, so the counter advances only for charted tests.
                bool HasCharts=Routine1.TestHasCharts((int)Row["TestID"]);
                if (!HasCharts) continue;


                if (TestChildCount > 0)
                {
                    // The children are copied to a table so the Min aggregate in the Select filter
                    // can find the rows with the lowest PairID. With no children, MinPairID stays
                    // 0 and the loop below has nothing to visit.
                    DataRow[] SubTestWithMinId = Row.GetChildRows(parental).AsEnumerable().CopyToDataTable().Select("PairID=Min(PairID)");
                        MinPairID=(int)SubTestWithMinId.FirstOrDefault()["PairID"];
                }


                // Only sub-tests with the lowest PairID are charted, in TestTypeID order; each
                // chart image covers the test's pairs itself.
                foreach (DataRow SubTest in Row.GetChildRows(parental).Where(Child=>Child.Field<int>("PairID")==MinPairID).OrderBy(Child=>Child.Field<int>("TestTypeID")))
                {
                    if (WaitForm2.AllProcessessShouldBreak)return null;
                    int TempTestTypeID = ChartViewer.GetSubTestDBID(SubTest["TestType"].ToString());
                    // ChartData carries over between iterations and is reused only while
                    // consecutive sub-tests map to the same database ID. It is cleared when the ID
                    // changes, and HeadType then picks which image of the array to use.
                    if (TestTypeID != TempTestTypeID) ChartData = null;
                    // Only get the chart data if we have to
                    if (ChartData == null)
                    {
                        ChartDataSourceHelper Routine = new ChartDataSourceHelper();
                        // If we have an ACR-N, get NEXT
                        if (SubTest["TestType"].ToString() == "ACR-N")
                        {
                            // ACR-N gets no image of its own: the NEXT image is drawn with the
                            // extra chart controls built here passed in, and those controls are
                            // disposed afterwards.
                            ZedGraphControl[] ZedGraphControl = new ZedGraphControl[2];
                            // We must Get the Insertion Loss

                             if (IsLanTEKI)
                             {
                                 try
                                 {
                                     // On LanTEK I, Insertion Loss charts are fetched twice with
                                     // the same arguments, and the second call's first chart goes
                                     // into slot 1 of the first result. Failures are swallowed and
                                     // leave whatever controls were obtained.
                                     ZedGraphControl = Routine.GetCharts(Project, (int)Row["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(Row["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(Row["StopFreq"])), GetMaxPairsByTestTypeName("Insertion Loss"),ChartType, ValidPairIDs, true, true, false);

                                     ZedGraphControl[] ZedGraphControlSemiPair=new ZedGraphControl[2];

                                     ZedGraphControlSemiPair = Routine.GetCharts(Project, (int)Row["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(Row["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(Row["StopFreq"])), GetMaxPairsByTestTypeName("Insertion Loss"), ChartType, ValidPairIDs,true,true,false);

                                     if (ZedGraphControl != null && ZedGraphControlSemiPair!=null)
                                     {
                                         ZedGraphControl[1] = ZedGraphControlSemiPair[0];
                                     }
                                 }
                                 catch { }
                             }
                             else
                             {
                                 //We can get the ACR-N chart from LazerLink for a Lantek 2
                                  ZedGraphControl = Routine.GetCharts(Project, (int)Row["TestID"], ChartViewer.GetSubTestDBID("ACR-N"), Utilities.freqToIndex(Convert.ToInt32(Row["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(Row["StopFreq"])), GetMaxPairsByTestTypeName("ACR-N"),ChartType, ValidPairIDs, true, true, false);
                             }

                            // A fresh helper instance draws the image after the controls are
                            // fetched.
                            Routine = new ChartDataSourceHelper();


                             // The image stored for the ACR-N row is requested under the NEXT ID
                             // and with NEXT's pair count, with the controls above passed in.
                             ChartData = Routine.GetChartImage(Project, (int)Row["TestID"], ChartViewer.GetSubTestDBID("NEXT"), Utilities.freqToIndex(Convert.ToInt32(Row["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(Row["StopFreq"])), GetMaxPairsByTestTypeName("NEXT"),ChartType, ZedGraphControl,ValidPairIDs,true,true,false);
                             // The controls are only inputs to the image, so they are disposed
                             // once it has been drawn.
                             if (ZedGraphControl != null)
                             {
                                 if (ZedGraphControl[0] != null)
                                     ((ZedGraphControl)ZedGraphControl[0]).Dispose();
                                 if (ZedGraphControl[1] != null)
                                     ((ZedGraphControl)ZedGraphControl[1]).Dispose();
                                 ZedGraphControl = null;
                             }
                        }
                        else if (SubTest["TestType"].ToString() == "PS ACR-N")
                        {
                                // PS ACR-N follows the same two-fetch Insertion Loss path whatever
                                // IsLanTEKI is, then draws the PS NEXT image with those controls.
                                ZedGraphControl[] ZedGraphControl = new ZedGraphControl[2];
                            //We must Get the Insertion Loss
                            ZedGraphControl = Routine.GetCharts(Project, (int)Row["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(Row["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(Row["StopFreq"])), GetMaxPairsByTestTypeName("Insertion Loss"), ChartType, ValidPairIDs,true, true, false);

                            ZedGraphControl[] ZedGraphControlSemiPair = new ZedGraphControl[2];

                            ZedGraphControlSemiPair = Routine.GetCharts(Project, (int)Row["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(Row["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(Row["StopFreq"])), GetMaxPairsByTestTypeName("Insertion Loss"), ChartType, ValidPairIDs, true, true, false);

                            if (ZedGraphControl != null)
                            {
                                ZedGraphControl[1] = ZedGraphControlSemiPair[0];
                            }

                            Routine = new ChartDataSourceHelper();
                            ChartData = Routine.GetChartImage(Project, (int)Row["TestID"], ChartViewer.GetSubTestDBID("PS NEXT"), Utilities.freqToIndex(Convert.ToInt32(Row["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(Row["StopFreq"])), GetMaxPairsByTestTypeName("PS NEXT"), ChartType, ZedGraphControl, ValidPairIDs, true, true, false);
                            if (ZedGraphControl != null)
                            {
                                if (ZedGraphControl[0] != null)
                                    ((ZedGraphControl)ZedGraphControl[0]).Dispose();
                                if (ZedGraphControl[1] != null)
                                    ((ZedGraphControl)ZedGraphControl[1]).Dispose();
                                ZedGraphControl = null;
                            }
                        

                        }
                        else if (SubTest["TestType"].ToString().Contains("TD"))
                        {
                            // Time-domain sub-tests, meaning any TestType containing 'TD' such as
                            // TD NEXT or TD Return Loss, use the test's smallest NVP and a point
                            // count in place of the stop frequency index.
                            Decimal NVP = MathHelper.GetSmallestNVP(Row);
                            int TDPoints = DataSourceHelper.GetTDPoints(Project, (int)Row["TestID"], UnitType, NVP);

                            // This call passes different trailing flags and adds NVP and UnitType,
                            // which the frequency charts don't use.
                            ChartData = Routine.GetChartImage(Project, (int)Row["TestID"], ChartViewer.GetSubTestDBID(SubTest["TestType"].ToString()), Utilities.freqToIndex(Convert.ToInt32(Row["StartFreq"])), TDPoints, GetMaxPairsByTestTypeName(SubTest["TestType"].ToString()), ChartType, null, ValidPairIDs,true, false, true, (Double)NVP, UnitType);
                        }

                        else
                        {
                          // Every other type gets its own chart from StartFreq to StopFreq with no
                          // extra controls.
                          ChartData = Routine.GetChartImage(Project, (int)Row["TestID"], ChartViewer.GetSubTestDBID(SubTest["TestType"].ToString()), Utilities.freqToIndex(Convert.ToInt32(Row["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(Row["StopFreq"])), GetMaxPairsByTestTypeName(SubTest["TestType"].ToString()), ChartType, null, ValidPairIDs, true, true, false);
                        }


                    }
                    // A sub-test whose chart can't be made keeps an empty Chart cell.
                    if (ChartData == null)
                    {
                         continue;

                    }

                    // The image is chosen by HeadType: index 0 for 'DH' rows and index 1 for any
                    // other value. A null image leaves the cell empty.
                    if (SubTest["HeadType"].ToString() == "DH")
                    {
                        if (ChartData[0] != null)
                            SubTest["Chart"] = ChartData[0];
                    }
                    else
                    {
                        if (ChartData[1] != null)
                            SubTest["Chart"] = ChartData[1];
                    }
                    // The ID is recorded only after ChartData was usable, so a failed fetch is
                    // tried again for the next sub-test of the same type.
                    TestTypeID = TempTestTypeID;
                }
                // Charts are never carried over from one test to the next.
                ChartData = null;
                if (ShowProgressScreen)
                {
                    if (WaitForm2.AllProcessessShouldBreak) return null;
                    // The translated template is used with '1' as the current-count placeholder
                    // and '200' as the total. string.Replace changes every '1' in it, not just the
                    // first.
                    string TypeOfProcess = Utilities.TS.PrepTestofTest;
                    string Current = "1";

                    string Total = Count.ToString();
                    // x++ passes the old value, so the first finished test shows 0. With 35 tests,
                    // a template 'Test 1 of 200' would read 'Test 0 of 35'.
                    string Message = TypeOfProcess.Replace(Current, (x++).ToString()).Replace("200", Total);
                    
                    // Errors while showing progress are ignored so they never stop chart building.
                    try
                    {
                        SplashScreenManager.Default.SetWaitFormDescription(Message);
                        _label.Text = Message;
                        _label.Refresh();
                    }
                    catch { }
                }
            }
            // The break flag is checked once more after the form closes, so a late cancellation
            // still returns null.
            if (ShowProgressScreen)SplashScreenManager.CloseForm(false);
            if (WaitForm2.AllProcessessShouldBreak) return null;
            return DataSet;
        }

        // The test's Wiremap row, with or without charts.
        static void AddLantekWiremap(DataSet DataSet, DataRow Row, Utilities.WiremapOptions WiremapType)
        {
            // Each row is keyed by the test's ID column, which equals its TestID. With the Wiremap
            // relation in place, that value must exist in Tests.
            DataRow Wiremap = DataSet.Tables["Wiremap"].NewRow();
            Wiremap["TestID"] = Row["ID"];
            Wiremap["Wiremap"] = DataSourceHelper.GetLantekWireMapImage(_project, Row, WiremapType);
            DataSet.Tables["Wiremap"].Rows.Add(Wiremap);
        }

        /// <summary>
        /// Adds one Wiremap row per test with a SignalTek wiremap image. The Wiremap table must
        /// already exist, so this only works on DataSets built with details.
        /// </summary>
        public static DataSet AddSignalTekWiremap(DataSet DataSet, Utilities.WiremapOptions WiremapType, bool ShowProgressScreen = true)
        {
            if (ShowProgressScreen) SplashScreenManager.ShowForm(null,typeof(WaitForm1), true, true, false);
            // BeginInit and EndInit bracket the whole batch of row additions on both the DataSet
            // and the Wiremap table.
            DataSet.BeginInit();
            DataSet.Tables["Wiremap"].BeginInit();
            int Count = DataSet.Tables["Tests"].Rows.Count, x = 0;
            foreach (DataRow row in DataSet.Tables["Tests"].Rows)
            {
                DataRow Wiremap = DataSet.Tables["Wiremap"].NewRow();
                Wiremap["TestID"] = row["ID"];
                Wiremap["Wiremap"] = DataSourceHelper.GetSignaltekWireMapImage(Project, row, WiremapType);
                DataSet.Tables["Wiremap"].Rows.Add(Wiremap);

                // Same counter format as AddLantekChart: the first row reports 0, and the '1' and
                // '200' in the template are replaced.
                if (ShowProgressScreen)SplashScreenManager.Default.SetWaitFormDescription(Utilities.TS.PrepTestofTest.Replace("1",(x++).ToString()).Replace("200",Count.ToString()));
            }
            DataSet.Tables["Wiremap"].EndInit();
            DataSet.EndInit();
            if (ShowProgressScreen)SplashScreenManager.CloseForm(false);
            return DataSet;
        }

          /// <summary>
        /// Get the maximum number of pairs charted for the given SubTest type name
        /// </summary>
        /// <param name="TestTypeName">The name of the SubTest (such as NEXT or Return Loss)</param>
        /// <returns></returns>
        public static int GetMaxPairsByTestTypeName(string TestTypeName)
        {
            // Exact, case-sensitive name match; any other name, such as Wiremap or Length, gets 0.
            if (TestTypeName == "NEXT" ) return 6;
            else if (TestTypeName == "Return Loss") return 4;
            else if (TestTypeName == "Insertion Loss") return 4;
            else if (TestTypeName == "ACR-N") return 6;
            else if (TestTypeName == "ACR-F") return 12;
            else if (TestTypeName == "PS NEXT") return 4;
            else if (TestTypeName == "PS ACR-N") return 4;
            else if (TestTypeName == "PS ACR-F") return 4;
            else if (TestTypeName == "TD NEXT") return 6;
            else if (TestTypeName == "TD Return Loss") return 4;
            else return 0;
        }
    }
}

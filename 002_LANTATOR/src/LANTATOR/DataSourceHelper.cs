/*
 * Builds the ADO.NET tables behind test reports. SQL templates held in fields have placeholders
 * such as @TestIDs, @Pairs and @SubTests filled by string Replace, are run through an LRSProject,
 * and the results are reshaped in memory. GetDataSet asks GetRelationCount how many sections
 * apply, calls GetDataTable for each index and names each table with AssignRelationName.
 * GetDataTable sends IsSignalTek jobs to GetSignaltekTable and every other job to GetLantekTable,
 * which branches on twisted pair or coax, fiber and TDR. Results gain pass/fail icons, wiremap and
 * chart images, and relevant pair labels from the static PairsTable, and they switch to meters by
 * rewriting the SQL text. Each twisted pair build overwrites PairsTable, ConsiderHidingTabs and
 * the instance field SQLQuerySummary1.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;

namespace LANTATOR
{
    /// <summary>
    /// Instance methods run their queries through the LRSProject given to the constructor. The many
    /// static members take a project argument or read ReportDataSourceHelper.Project instead. Both
    /// kinds share the static PairsTable and ConsiderHidingTabs state.
    /// </summary>
    class DataSourceHelper
    {
        #region Private Variables

        /// <summary>
        /// Set only by the constructor and used by every instance query. Nothing checks it for
        /// null, so a null project fails at the first query.
        /// </summary>
        private LRSProject _project = null;
        /// <summary>
        /// Used only in the single-test queries, the summary bridge and Summary 1.
        /// GetFilteredDataset fills it with the first ID of its comma-separated filter, for example
        /// "12" from "12,15,20".
        /// </summary>
        private string SingleTestReplaceString = "@SingleID";
        private string JobReplaceString = "@JobID";
        /// <summary>
        /// Static because the static helpers (GetValidPairsString, GetValidSubTests,
        /// GetPairDataTable and others) also substitute it. It is replaced by one ID or by a comma
        /// list, and it lands inside an "in (...)" clause either way.
        /// </summary>
        private static string TestReplaceString = "@TestIDs";
        /// <summary>
        /// WhereString and AndString have spaces on both sides, so appending them to a query never
        /// joins two SQL tokens together.
        /// </summary>
        private string WhereString = " Where ";
        private string AndString = " AND ";
        private string PairJoinString = " Pair in (@Pairs)";
        private string PairReplceString = "@Pairs";
        private string SubTestJoinString = " TestType in (@SubTests)";
        private string SubTestReplaceString = "@SubTests";
        /// <summary>
        /// Placeholder in the SubTestQueryHelper texts. Callers replace it with a sub-test number
        /// as text: 1 to 8 in GetFilteredDataset, and RelationIndex - 3 in GetLantekTable.
        /// </summary>
        private string TestTypeReplaceString = "@TestTypeID";



        /// <summary>
        /// Aliases ID as TestID because every DataRelation in GetFilteredDataset joins on a column
        /// called TestID. CableName is exposed under the name TestLimit.
        /// </summary>
        private string SQLQueryTests = "Select ID as TestID, TestName, CableName as TestLimit, FirmwareVersion_NE, TestStandard, StartFreq, StopFreq, CompanyName, ContractorName, OperatorName from Test Where ID in (@TestIDs)";

        // Report Data Source Quries
        // ==============================================

        private string SQLQuerySummaryBridge = "Select '@SingleID' As TestID, '1' As SummaryID";

        private string SQLQuerySummary1 = "SELECT TestID, '1' As SummaryID, TestTypeID, " +
                                          @"TestType , ResultValue, 
                CASE
                WHEN TestType='Headroom' THEN ''
                WHEN TestType='Length'  AND Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0)))  <= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0)))  <=Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0)))  AND Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0)))  <= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN '7,8'
                WHEN TestType='Length'  AND Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) <= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) <= Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) AND Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) <= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN '3,6'
                WHEN TestType='Length'  AND Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) <= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) <= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) <= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN '5,4'
                WHEN TestType='Length'  AND Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) <= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) <= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) <= Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) THEN '1,2'
                WHEN TestType='Headroom' Then ''  
                WHEN Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0)))  >= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0)))  >=Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0)))  AND Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0)))  >= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN '7,8'
                WHEN Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) >= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) >= Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) AND Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) >= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN '3,6'
                WHEN Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) >= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) >= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) >= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN '5,4'
                WHEN Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) >= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) >= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) >= Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) THEN '1,2'
                ELSE ''
                END AS [Worst Case Pair],
                CASE
                WHEN TestType='Length'  AND Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0)))  <= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0)))  <=Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0)))  AND Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0)))  <= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN [7,8]
                WHEN TestType='Length'  AND Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) <= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) <= Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) AND Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) <= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN [3,6]
                WHEN TestType='Length'  AND Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) <= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) <= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) <= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN [5,4]
                WHEN TestType='Length'  AND Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) <= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) <= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) <= Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) THEN [1,2]
                WHEN TestType='Headroom' Then [7,8]  
                WHEN Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) >= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) >= Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) AND Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) >= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN [7,8]
                WHEN Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) >= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) >= Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) AND Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) >= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN [3,6]
                WHEN Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) >= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) >= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) >= Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) THEN [5,4]
                WHEN Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) >= Convert(Decimal(10,2), SUBSTRING([7,8], 0, CHARINDEX(' ', [7,8], 0))) AND Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) >= Convert(Decimal(10,2), SUBSTRING([3,6], 0, CHARINDEX(' ', [3,6], 0))) AND Convert(Decimal(10,2), SUBSTRING( [1,2], 0, CHARINDEX(' ',  [1,2], 0))) >= Convert(Decimal(10,2), SUBSTRING( [5,4], 0, CHARINDEX(' ',  [5,4], 0))) THEN [1,2]
                ELSE [7,8]
                END AS [Worst Case Value]
                from (@FromQuery) As A 
                Where TestTypeID<>6 And TestID in (@TestIDs)".
                Replace("@FromQuery", @" Select ParentID as TestID, 1 As TestTypeID, 'Length' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),(Value1 / 10.0) * 3.2808)) + ' ft.' As [7,8], 
    Convert(nvarchar,Convert(Decimal(10,1),(Value2 / 10.0) * 3.2808)) + ' ft.' As [3,6], 
    Convert(nvarchar,Convert(Decimal(10,1),(Value3 / 10.0) * 3.2808)) + ' ft.' As [5,4], 
    Convert(nvarchar,Convert(Decimal(10,1),(Value4 / 10.0) * 3.2808)) + ' ft.' As [1,2],
    '<' + Convert(nvarchar,Convert(Decimal(10,1),Limit / 10 * 3.2808)) + ' ft.' As [Limit], 
    Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue
    From Length Where ParentID in (@TestIDs)
    Union All
    Select ParentID as TestID, 2 As TestTypeID, 'Propagation Delay' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),Delay1 / 10.0 )) + ' ns' As [7,8], 
    Convert(nvarchar,Convert(Decimal(10,1),Delay2 / 10.0 )) + ' ns' As [3,6], 
    Convert(nvarchar,Convert(Decimal(10,1),Delay3 / 10.0 )) + ' ns' As [5,4], 
    Convert(nvarchar,Convert(Decimal(10,1),Delay4 / 10.0 )) + ' ns' As [1,2],
    '<' + Convert(nvarchar,Convert(Decimal(10,1), DelayLimit / 10)) + ' ns' As [Limit], 
    Case When (DelayLimit/10)>0 And (Delay1/10)<(DelayLimit/10)  And (Delay2/10)<(DelayLimit/10)  And (Delay3/10)<(DelayLimit/10)  And (Delay4/10)<(DelayLimit/10) THEN 'Pass' Else 'Fail' End As ResultValue
    From Delay Where ParentID in (@TestIDs)
    Union All
    Select ParentID as TestID, 3 As TestTypeID, 'Delay Skew' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),Skew1 / 10.0 )) + ' ns' As [7,8], 
    Convert(nvarchar,Convert(Decimal(10,1),Skew2 / 10.0 )) + ' ns' As [3,6], 
    Convert(nvarchar,Convert(Decimal(10,1),Skew3 / 10.0 )) + ' ns' As [5,4], 
    Convert(nvarchar,Convert(Decimal(10,1),Skew4 / 10.0 )) + ' ns' As [1,2],
    '<' + Convert(nvarchar,Convert(Decimal(10,1), SkewLimit / 10)) + ' ns' As [Limit], 
    Case 
    When (SkewLimit/10)>0 And (Skew1/10)<(SkewLimit/10)  And (Skew2/10)<(SkewLimit/10)  And (Skew3/10)<(SkewLimit/10)  And (Skew4/10)<(SkewLimit/10)  THEN 'Pass' Else 'Fail' End As ResultValue
    From Delay Where ParentID in (@TestIDs)
    Union All
    Select ParentID as TestID, 4 As TestTypeID, 'DC Resistance' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),Value1 / 10.0 )) + ' ohms' As [7,8], 
    Convert(nvarchar,Convert(Decimal(10,1),Value2 / 10.0 )) + ' ohms' As [3,6], 
    Convert(nvarchar,Convert(Decimal(10,1),Value3 / 10.0 )) + ' ohms' As [5,4], 
    Convert(nvarchar,Convert(Decimal(10,1),Value4 / 10.0 )) + ' ohms' As [1,2],
    '<' + Convert(nvarchar,Convert(Decimal(10,1), Limit / 10)) + ' ohms'  As [Limit], 
    Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass <>0 And Marginal <> 0 THEN '*Fail' Else 'Fail' End As ResultValue
    From Resistance Where ParentID in (@TestIDs)
    Union All
    Select ParentID as TestID, 5 As TestTypeID, 'Headroom' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),Value / 10.0 )) + ' dB' As [7,8], 
    '' As [3,6], 
    '' As [5,4], 
    '' As [1,2],
    '' As [Limit], 
    Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue
    From Headroom Where ParentID in (@TestIDs) "
                    );

        private string SQLQuerySummary2 = SubTestQueryHelper.SubTestQuery;

        /// <summary>
        /// Returns every Test column plus ID aliased as TestID. The wiremap builders and
        /// GetTestHeader pass these rows to TEST_DATA.PopulateTestHeader, and AddLantekChart uses
        /// the same shape for its parent table.
        /// </summary>
        private string SQLQueryWiremap = "Select ID as TestID, * from Test Where ID  in (@TestIDs)";

        private string SQLSubTestChart = SubTestQueryHelper.SubTestQuery;

        /// <summary>
        /// Per-test result of each sub-test. Each inner branch turns the bitmask columns Pass and
        /// Marginal into text: both zero gives Pass; Pass zero with Marginal set gives *Pass; (Pass
        /// &amp; Marginal) = Pass, so every failing bit is also marginal, gives *Fail; anything
        /// else gives Fail. For example, Pass_NE = 3 with Marginal_NE = 7 gives 3 &amp; 7 = 3, so
        /// *Fail, while Marginal_NE = 1 gives 1, so Fail. The outer CASE merges near and far end in
        /// the priority Fail, *Fail, *Pass, NA, Pass. The TD rows are always NA.
        /// </summary>
        private string SQLQueryLantekPassFail = @"Select TestID, TestType,
                Case
                WHEN NEResult='Fail' OR FEResult='Fail' THEN 'Fail'
                WHEN NEResult='*Fail' OR FEResult='*Fail' THEN '*Fail'
                WHEN NEResult='*Pass' OR FEResult='*Pass' THEN '*Pass'
                WHEN NEResult='NA' OR FEResult='NA' THEN 'NA'
                ELSE 'Pass' END As Result  FROM (

                Select ParentID as TestID, 'NEXT' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from [NEXT] where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'Return Loss' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from RtnLoss where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'Insertion Loss' As TestType, CASE
                WHEN Pass=0 AND Marginal=0 THEN 'Pass'
                WHEN Pass=0 AND Marginal<>0 THEN '*Pass'
                WHEN Pass & Marginal=Pass THEN '*Fail'
                ELSE 'Fail' END AS NEResult,'' As FEResult
                from Attenuation where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'ACR-N' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from ACRN where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'ACR-F' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from ACRF where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'PS NEXT' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from PSNEXT where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'PS ACR-N' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from PSACRN where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'PS ACR-F' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from PSACRF where Parentid in (@TestIDs)
                Union All
                Select  ParentID as TestID, 'Wiremap' As TestType, CASE 
                WHEN Pass=0 Then 
                'Pass' ELSE 'Fail' End As NEResult, '' AS FEResult  from Wiremap
                        where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'TD NEXT' As TestType, 'NA' AS NEResult,
                'NA'  AS FEResult
                from [NEXT] where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'TD Return Loss' As TestType, 'NA' AS NEResult,
                'NA'  AS FEResult
                from RtnLoss where Parentid in (@TestIDs)) As A ";

        /// <summary>
        /// Pair-data results are taken per row of each table. CreatePairDataResult checks each of
        /// these rows for the overall result.
        /// </summary>
        private string SQLQueryLantekPairDataPassFail = @"Select ID as TestID, 'Length' As TestType,
                Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As Result
                From Length Where ParentID in (@TestIDs)
                Union All
                Select ID as TestID, 'Delay' As TestType,
                Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As Result
                From Delay Where ParentID in (@TestIDs)
                Union All
                Select ID as TestID, 'Resistance' As TestType,
                Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As Result
                From Resistance Where ParentID in (@TestIDs)
                Union All
                Select ID as TestID, 'Headroom' As TestType,
                Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As Result
                From Headroom Where ParentID in (@TestIDs)
                Union All
                Select ID as TestID, 'Capacitance' As TestType,
                Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As Result
                From Capacitance Where ParentID in (@TestIDs)
                Union All
                Select ID as TestID, 'Impedance' As TestType,
                Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As Result
                From Impedance Where ParentID in (@TestIDs)";

        private string JobOverallSummary = @"Select a.CableID, a.CableType as TestType, Count(b.ID) as Total, Sum(d.PassResult) As Pass, Count(b.ID)-Sum(d.PassResult) as Fail, Convert(decimal(10,2),Sum((c.RefLength*3.2808)/10)) as TotalLength from 
                            (Select 1 as CableID, 'Twisted Pair' as CableType
                            Union All
                            Select 2 as CableID, 'Coaxial Cable' as CableType
                            Union All
                            Select 3 as CableID, 'FiberTEK FDX Autotest' as CableType) as a
                            Left outer join test b 
                            on a.CableType=b.TestType And b.ParentID=@JobID
                            left outer join Wiremap c
                            on b.ID=c.ParentID
                            left outer join
                            (Select ID, Count(TestFail) as PassResult from Test where TestFail=0 Group By ID) d
                            on b.ID=d.id
                            Group By a.CableID, a.CableType
                            Order By a.CableID;";

        /// <summary>
        /// Produces four rows per Fiber row: near end ('RH-&gt;DH') and far end ('DH-&gt;RH'), each
        /// for channels 1 and 2. BitValue 0 or 1 is passed on by AddFiberAutoTestResult. Stored
        /// tenths are divided by 10, and Margindb is the budget minus the loss; e.g. dB_NE1 = 25
        /// and Limit_NE1 = 40 give a 2.5 dB loss, a 4.0 dB budget and a 1.5 dB margin. Ordering by
        /// ID keeps the rows of one Fiber row together, and the fiber numbering in
        /// FilterFiberAutoTestResult depends on that.
        /// </summary>
        private string SQLQueryLANTEKFiberAutotest = @"Select ID, TestID, TestType, HeadType, Pass, Marginal, bitValue, Limit, Wavelengthnm, CoreDiameterum, Lossdb, LossBudgetdB, 
                            LossBudgetdB - Lossdb as Margindb from
                            (Select ID, ParentID as TestID, 'Insertion Loss' as TestType, 'RH->DH' as HeadType, Pass_NE As Pass, Marginal_NE As Marginal, 0 as BitValue, 
                            Limit_NE1 as Limit, WaveLength_NE1 as Wavelengthnm, Convert(decimal(10,1),(CoreDiameter_NE1/10.0)) as CoreDiameterum, 
                            Convert(decimal(10,1),(dB_NE1/10.0)) as Lossdb, Convert(decimal(10,1),(Limit_NE1/10.0)) as LossBudgetdB 
                            from Fiber Where ParentID in (@TestIDs)
                            Union All
                            Select  ID, ParentID as TestID, 'Insertion Loss' as TestType, 'RH->DH' as HeadType, Pass_NE As Pass, Marginal_NE As Marginal, 1 as BitValue,  
                            Limit_NE2 as Limit, WaveLength_NE2 as Wavelengthnm, Convert(decimal(10,1),(CoreDiameter_NE2/10.0)) as CoreDiameterum, 
                            Convert(decimal(10,1),(dB_NE2/10.0)) as Lossdb, Convert(decimal(10,1),(Limit_NE2/10.0)) as LossBudgetdB 
                            from Fiber Where ParentID in (@TestIDs)
                            Union All
                            Select  ID, ParentID as TestID, 'Insertion Loss' as TestType, 'DH->RH' as HeadType, Pass_FE As Pass, Marginal_FE As Marginal, 0 as BitValue,  
                            Limit_FE1 as Limit, WaveLength_FE1 as Wavelengthnm, Convert(decimal(10,1),(CoreDiameter_FE1/10.0)) as CoreDiameterum, 
                            Convert(decimal(10,1),(dB_FE1/10.0)) as Lossdb, Convert(decimal(10,1),(Limit_FE1/10.0)) as LossBudgetdB 
                            from Fiber Where ParentID in (@TestIDs)
                            Union All
                            Select  ID, ParentID as TestID, 'Insertion Loss' as TestType, 'DH->RH' as HeadType, Pass_FE As Pass, Marginal_FE As Marginal, 1 as BitValue,  Limit_FE2 as Limit, WaveLength_FE2 as Wavelengthnm, Convert(decimal(10,1),(CoreDiameter_FE2/10.0)) as CoreDiameterum, 
                            Convert(decimal(10,1),(dB_FE2/10.0)) as Lossdb, Convert(decimal(10,1),(Limit_FE2/10.0)) as LossBudgetdB 
                            from Fiber Where ParentID in (@TestIDs)) As A Order By ID ASC";


        /// <summary>
        /// Fiber length. The inner query takes the shorter of the two near-end lengths together
        /// with its own limit; e.g. Length_NE1 = 500 and Length_NE2 = 480 pick 48.00 and
        /// Len_Limit_NE2 / 10.0. The outer query shows 'N/A' when that length is below 20 and
        /// converts with * 3.2808, so 48.00 becomes '157.48 ft.'. A zero limit gives result 'N/A'
        /// and an empty Margin. GetLantekFiberLengthTable recomputes Margin from the converted
        /// texts. Top (1) keeps a single row.
        /// </summary>
        private string SQLQueryLANTEKFiberLength = @"Select Top (1) TestID, TestType, Case When Limit=0 Then 'N/A' Else ResultValue End As ResultValue, 
                            Case when Length < 20 Then 'N/A' Else 
                            Convert(nvarchar,Convert(decimal(10,2), Length * 3.2808)) + ' ft.' 
                            End As Length, 
                            Convert(nvarchar,Convert(decimal(10,2), Limit * 3.2808)) + ' ft.' As Limit , 
                            Case When Limit<>0 Then 
                            Convert(nvarchar,Convert(decimal(10,2), Limit-Length)) + ' ft.' Else '' End As Margin From  
                            (Select  ParentID as TestID, 'Length' as TestType, 
                            Case  When (Len_Pass_NE=0 And Len_Marginal_NE=0) AND (Length_NE1 < Len_Limit_NE1 AND Length_NE2 < Len_Limit_NE2)  Then 'Pass'
                            When Len_Pass_NE=0 And Len_Marginal_NE<>0 Then '*Pass'
                            When (Len_Pass_NE=0 and Len_Marginal_NE>0) Then '*Fail'
                            Else 'Fail' End As ResultValue,
                            Case When Length_NE2<Length_NE1 Then Convert(decimal(10,2),(Length_NE2/10.0))
                            Else Convert(decimal(10,2),(Length_NE1/10.0)) End As Length, 
                            Case When Length_NE2<Length_NE1 Then Convert(decimal(10,2),(Len_Limit_NE2/10.0)) 
                            Else Convert(decimal(10,2),(Len_Limit_NE1/10.0)) End As Limit 
                            from Fiber  Where ParentID in (@TestIDs)) As A";

        /// <summary>
        /// TotalLength is divided by 100.0 and multiplied by 3.2808 with no ' ft.' suffix, so
        /// GetStringFeetToMeter finds nothing to rewrite here. GetLantekTable later overwrites
        /// TotalLength with a value that follows the chosen unit, taken from GetTDRLen.
        /// </summary>
        public string SQLQueryTDR = @"Select 'TDR' as TestType, ParentID as TestID, AutoTestVec, Channel, NoOfDataPoints, Convert(nvarchar,Convert(decimal(10,2),(TotalLength/100.0) * 3.2808))  As TotalLength
                            from TDR 
                            Where TDR.ParentID in (@TestIDs) ";

        /// <summary>
        /// Pair Data query with a mark per pair. Bits 1, 2, 4 and 8 of Pass and Marginal belong to
        /// the columns 7,8, 3,6, 5,4 and 1,2. Each cell starts with ✓, *✓, *X or X by the same
        /// rules as the result, or with 'n/a' when the limit is zero. For Length with Pass = 2 and
        /// Marginal = 0, 7,8 gets ✓, 3,6 gets X, and the row result is Fail. Headroom puts its
        /// single value in the [----] column. NVP (type 6) is read from the Test row itself.
        /// Capacitance is divided by 3.2808 to give pf/ft.
        /// </summary>
        private static string SQLQueryPairData = " Select ParentID as TestID, 1 As TestTypeID, 'Length' As TestType, '' As [----],    Case WHEN (Limit/10 * 3.2808)=0 THEN 'n/a' WHEN (Pass & 1)=0 And (Marginal & 1)=0 THEN '✓  '  WHEN (Pass & 1)=0 And (Marginal & 1)<>0 THEN '*✓ '  WHEN (Pass & 1)<>0 And (Marginal & 1)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value1 / 10.0) * 3.2808)) + ' ft.' As [7,8],   Case WHEN (Limit/10 * 3.2808)=0 THEN 'n/a' WHEN (Pass & 2)=0 And (Marginal & 2)=0 THEN '✓  '  WHEN (Pass & 2)=0 And (Marginal & 2)<>0 THEN '*✓ '  WHEN (Pass & 2)<>0 And (Marginal & 2)<>0 THEN '*X  ' Else 'X   '  End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value2 / 10.0) * 3.2808)) + ' ft.'  As [3,6],   Case WHEN (Limit/10 * 3.2808)=0 THEN 'n/a' WHEN (Pass & 4)=0 And (Marginal & 4)=0 THEN '✓  '  WHEN (Pass & 4)=0 And (Marginal & 4)<>0 THEN '*✓ '  WHEN (Pass & 4)<>0 And (Marginal & 4)<>0 THEN '*X  ' Else 'X   '  End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value3 / 10.0) * 3.2808)) + ' ft.'  As [5,4],   Case WHEN (Limit/10 * 3.2808)=0 THEN 'n/a' WHEN (Pass & 8)=0 And (Marginal & 8)=0 THEN '✓  '  WHEN (Pass & 8)=0 And (Marginal & 8)<>0 THEN '*✓ '  WHEN (Pass & 8)<>0 And (Marginal & 8)<>0 THEN '*X  ' Else 'X   '  End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value4 / 10.0) * 3.2808)) + ' ft.'  As [1,2],  '<' + Convert(nvarchar,Convert(Decimal(10,1),Limit / 10 * 3.2808)) + ' ft.' As [Limit],   Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue  From Length Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 2 As TestTypeID, 'Propagation Delay' As TestType, '' As [----],     Case WHEN (DelayLimit/10)>0 And (Delay1/10)<(DelayLimit/10) THEN '✓  '  WHEN (DelayLimit/10)<=0 THEN 'n/a' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Delay1/10.0 )) + ' ns' As [7,8],   Case WHEN (DelayLimit/10)>0 And (Delay2/10)<(DelayLimit/10)  THEN '✓  '  WHEN (DelayLimit/10)<=0 THEN 'n/a' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Delay2/10.0 )) + ' ns' As [3,6],   Case WHEN (DelayLimit/10)>0 And (Delay3/10)<(DelayLimit/10)  THEN '✓  '  WHEN (DelayLimit/10)<=0 THEN 'n/a' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Delay3/10.0 )) + ' ns'  As [5,4],   Case WHEN (DelayLimit/10)>0 And (Delay4/10)<(DelayLimit/10)  THEN '✓  '  WHEN (DelayLimit/10)<=0 THEN 'n/a' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Delay4/10.0 )) + ' ns' As [1,2],   '<' + Convert(nvarchar,Convert(Decimal(10,1), DelayLimit / 10)) + ' ns' As [Limit],   Case When (DelayLimit/10)>0 And (Delay1/10)<(DelayLimit/10)  And (Delay2/10)<(DelayLimit/10)  And (Delay3/10)<(DelayLimit/10)  And (Delay4/10)<(DelayLimit/10) THEN 'Pass' Else 'Fail' End As ResultValue  From Delay Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 3 As TestTypeID, 'Delay Skew' As TestType,  '' As [----],    Case WHEN (SkewLimit/10)>0 And (Skew1/10)<(SkewLimit/10) THEN '✓  '  WHEN (SkewLimit/10)<=0 THEN 'n/a' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1), Skew1/10.0)) + ' ns' As [7,8],   Case WHEN (SkewLimit/10)>0 And (Skew2/10)<(SkewLimit/10) THEN '✓  '  WHEN (SkewLimit/10)<=0 THEN 'n/a' Else 'X   ' End  + '  ' + Convert(nvarchar,Convert(Decimal(10,1), Skew2/10.0)) + ' ns' As [3,6],   Case WHEN (SkewLimit/10)>0 And (Skew3/10)<(SkewLimit/10) THEN '✓  '  WHEN (SkewLimit/10)<=0 THEN 'n/a' Else 'X   ' End  + '  ' + Convert(nvarchar,Convert(Decimal(10,1), Skew3/10.0)) + ' ns'  As [5,4],   Case WHEN (SkewLimit/10)>0 And (Skew4/10)<(SkewLimit/10) THEN '✓  '  WHEN (SkewLimit/10)<=0 THEN 'n/a' Else 'X   ' End  + '  ' + Convert(nvarchar,Convert(Decimal(10,1), Skew4/10.0)) + ' ns' As [1,2],  '<' + Convert(nvarchar,Convert(Decimal(10,1), SkewLimit/10)) + ' ns' As [Limit],   Case When (SkewLimit/10)>0 And (Skew1/10)<(SkewLimit/10)  And (Skew2/10)<(SkewLimit/10)  And (Skew3/10)<(SkewLimit/10)  And (Skew4/10)<(SkewLimit/10)  THEN 'Pass' Else 'Fail' End As ResultValue  From Delay Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 4 As TestTypeID, 'DC Resistance' As TestType,  '' As [----],    Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 1)=0 And (Marginal & 1)=0 THEN '✓  '  WHEN (Pass & 1)=0 And (Marginal & 1)<>0 THEN '*✓ '  WHEN (Pass & 1)<>0 And (Marginal & 1)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value1/10.0)) + ' ohms' As [7,8],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 2)=0 And (Marginal & 2)=0 THEN '✓  '  WHEN (Pass & 2)=0 And (Marginal & 2)<>0 THEN '*✓ '  WHEN (Pass & 2)<>0 And (Marginal & 2)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value2/10.0)) + ' ohms' As [3,6],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 4)=0 And (Marginal & 4)=0 THEN '✓  '  WHEN (Pass & 4)=0 And (Marginal & 4)<>0 THEN '*✓ '  WHEN (Pass & 4)<>0 And (Marginal & 4)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value3/10.0)) + ' ohms' As [5,4],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 8)=0 And (Marginal & 8)=0 THEN '✓  '  WHEN (Pass & 8)=0 And (Marginal & 8)<>0 THEN '*✓ '  WHEN (Pass & 8)<>0 And (Marginal & 8)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value4/10.0)) + ' ohms' As [1,2],  '<' + Convert(nvarchar,Convert(Decimal(10,1), Limit/10)) + ' ohms'  As [Limit],   Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue  From Resistance Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 5 As TestTypeID, 'Headroom' As TestType,    Case WHEN (Pass & 1)=0 And (Marginal & 1)=0 THEN '✓  '  WHEN (Pass & 1)=0 And (Marginal & 1)<>0 THEN '*✓ '  WHEN (Pass & 1)<>0 And (Marginal & 1)<>0 THEN '*X ' Else 'X  ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value/10.0)) + ' dB' As [----], ''  As [7,8],   '' As [3,6],   '' As [5,4],   '' As [1,2],  '' As [Limit],   Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue  From Headroom Where ParentID in (@TestIDs)  Union All  Select ID as TestID, 6 As TestTypeID, 'NVP' As TestType, '' As [----],    Convert(nvarchar,PropRate1) + ' %'  As [7,8],   Convert(nvarchar,PropRate2) + ' %'  As [3,6],   Convert(nvarchar,PropRate3) + ' %'  As [5,4],   Convert(nvarchar,PropRate4) + ' %'  As [1,2],  '' As [Limit], '' As ResultValue   From Test Where ID in (@TestIDs)  Union All  Select ParentID as TestID, 7 As TestTypeID, 'Capacitance' As TestType, '' As [----],       Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 1)=0 And (Marginal & 1)=0 THEN '✓  '  WHEN (Pass & 1)=0 And (Marginal & 1)<>0 THEN '*✓ '  WHEN (Pass & 1)<>0 And (Marginal & 1)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value1 / 10.0) / 3.2808)) + ' pf/ft.' As [7,8],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 2)=0 And (Marginal & 2)=0 THEN '✓  '  WHEN (Pass & 2)=0 And (Marginal & 2)<>0 THEN '*✓ '  WHEN (Pass & 2)<>0 And (Marginal & 2)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value2 / 10.0) / 3.2808)) + ' pf/ft.' As [3,6],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 4)=0 And (Marginal & 4)=0 THEN '✓  '  WHEN (Pass & 4)=0 And (Marginal & 4)<>0 THEN '*✓ '  WHEN (Pass & 4)<>0 And (Marginal & 4)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value3 / 10.0) / 3.2808)) + ' pf/ft.' As [5,4],   Case WHEN (Limit/10)=0 THEN 'n/a' WHEN (Pass & 8)=0 And (Marginal & 8)=0 THEN '✓  '  WHEN (Pass & 8)=0 And (Marginal & 8)<>0 THEN '*✓ '  WHEN (Pass & 8)<>0 And (Marginal & 8)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),(Value4 / 10.0) / 3.2808)) + ' pf/ft.' As [1,2],  '<' + Convert(nvarchar,Convert(Decimal(10,1), (Limit / 10) / 3.2808)) + ' pf/ft.' As [Limit],   Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue  From Capacitance Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 8 As TestTypeID, 'Impedance' As TestType, '' As [----],       Case WHEN ([Min]/10)=0 THEN 'n/a' WHEN (Pass & 1)=0 And (Marginal & 1)=0 THEN '✓  '  WHEN (Pass & 1)=0 And (Marginal & 1)<>0 THEN '*✓ '  WHEN (Pass & 1)<>0 And (Marginal & 1)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value1 / 10.0 )) + ' ohms'  As [7,8],   Case WHEN ([Min]/10)=0 THEN 'n/a' WHEN (Pass & 2)=0 And (Marginal & 2)=0 THEN '✓  '  WHEN (Pass & 2)=0 And (Marginal & 2)<>0 THEN '*✓ '  WHEN (Pass & 2)<>0 And (Marginal & 2)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value2 / 10.0 )) + ' ohms' As [3,6],   Case WHEN ([Min]/10)=0 THEN 'n/a' WHEN (Pass & 4)=0 And (Marginal & 4)=0 THEN '✓  '  WHEN (Pass & 4)=0 And (Marginal & 4)<>0 THEN '*✓ '  WHEN (Pass & 4)<>0 And (Marginal & 4)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value3 / 10.0 )) + ' ohms' As [5,4],   Case WHEN ([Min]/10)=0 THEN 'n/a' WHEN (Pass & 8)=0 And (Marginal & 8)=0 THEN '✓  '  WHEN (Pass & 8)=0 And (Marginal & 8)<>0 THEN '*✓ '  WHEN (Pass & 8)<>0 And (Marginal & 8)<>0 THEN '*X  ' Else 'X   ' End + '  ' + Convert(nvarchar,Convert(Decimal(10,1),Value4 / 10.0 )) + ' ohms'  As [1,2],  Convert(nvarchar,Convert(Decimal(10,1), ([Min] / 10))) + ' - ' + Convert(nvarchar,Convert(Decimal(10,1), ([Max] / 10))) + ' ohms' As [Limit],   Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue  From Impedance Where ParentID in (@TestIDs) ";

        /// <summary>
        /// Public and static so the static wiremap builders can use it. Those builders read only
        /// Rows[0] of the result.
        /// </summary>
        public static string SQLQueryWiremap2 = "Select * from Wiremap Where ParentID  in (@TestIDs)";

        /// <summary>
        /// Summary for GetSignaltekTable index 0. A result is Pass only when Result equals 2.
        /// S_Performance rows are named by their Type value as the CASE lists, and any other type
        /// is shown as 'Nothing'. Rows are ordered by TestID.
        /// </summary>
        public static string S_SQLQuerySummary = @"Select ParentID As TestID, 'Wiremap' As TestType, Case When Result=2 Then 'Pass' Else 'Fail' End As ResultValue from S_Wiremap
                            where ParentID in (@TestIDs)
                            Union All
                            Select  ParentID As TestID, 'Link' As TestType, Case When Result=2 Then 'Pass' Else 'Fail' End  As ResultValue from S_Link
                            where ParentID in (@TestIDs)
                            Union All
                            Select 
                            ParentID As TestID, 
                            Case 
                            When Type=4 Then 'Cable'
                            When Type=8 Then 'VOIP'
                            When Type=16 Then 'Web'
                            When Type=32 Then 'Video' 
                            Else 'Nothing' End As TestType, 
                            Case When Result=2 Then 'Pass' Else 'Fail' End  As ResultValue
                            from S_Performance
                            where ParentID in (@TestIDs)   Order By TestID";

        public static string S_SQLQueryWiremap = "Select * from STWiremap where TestID in (@TestIDs)";

        /// <summary>
        /// Link section for GetSignaltekTable. The numeric Status, Rate, Duplex and MDI codes
        /// become the labels listed in each CASE, and unlisted Rate codes show as 'N/A'.
        /// </summary>
        public static string S_SQLQueryLink = @"Select ParentID as TestID, Case When Result=2 Then 'Pass' Else 'Fail' End As ResultValue, 'Link Establishment Test' As TestType, Case Status When 0 Then 'Down' Else 'Up' End As Status, 
                            Case Rate When 0 Then '10BaseT' When 1 Then '100BaseT' When 2 Then '1000BaseT' When 3 Then '1000BaseLX' When 4 Then '1000BaseSX' 
                            When 5 Then '1000BaseZX' When 6 Then 'AutoNegotiate' Else 'N/A' End As Rate, 
                            Case Duplex When 0 Then 'Half' Else 'Full' End As Duplex, 
                            Case MDI When 0 Then 'MDI' Else 'MDIX' End As MDI from S_Link where ParentID in (@TestIDs)";

        /// <summary>
        /// Performance section. AddSignaltekPerformanceChart reads the Transmit, Receive and Errors
        /// aliases when it draws the bar chart.
        /// </summary>
        public static string S_SQLQueryPerformance = @"Select ParentID as TestID,
                            Case  
                            When Result=2 Then 'Pass'
                            Else 'Fail' End As ResultValue,
                            Case 
                            When Type=4 Then 'Cable'
                            When Type=8 Then 'VOIP'
                            When Type=16 Then 'Web'
                            When Type=32 Then 'Video' 
                            Else 'Nothing' End As TestType,
                            Threshold as Threshold, Duration as Duration, transmitPacketCount As Transmit,
                            receivePacketCount As Receive, errorPacketCount As Errors
                            From S_Performance where ParentID in (@TestIDs)";

        /// <summary>
        /// Read by the static AddSignaltekWireMap and GetSignaltekWireMapImage, which draw from the
        /// first returned row only.
        /// </summary>
        public static string S_SQLQueryWiremapImage = "Select * from S_Wiremap Where ParentID  in (@TestIDs)";

        /// <summary>
        /// Feeds GetValidPairsString, which converts all five values with Convert.ToInt32.
        /// </summary>
        private static string SQLQueryPairSpecs = "Select ID as TestID, Pairs, PairSpec1, PairSpec2, PairSpec3, PairSpec4 from Test Where ID in (@TestIDs)";

        /// <summary>
        /// Returns one row per sub-test label for each TP row of the test. Validity comes from the
        /// AutoTestVec bit tested in that label's CASE. Summary1, Summary2 and NVP are always
        /// Valid, and Propagation Delay and Delay Skew share bit 512. Pair Data is InValid only
        /// when bits 2, 4, 8, 256, 512 and 4096 are all clear. For AutoTestVec = 6, Wiremap is
        /// InValid while DC Resistance, Length and Pair Data are Valid. A test without a TP row
        /// gives an empty table.
        /// </summary>
        private static string SQLQueryValidSubTests = @"Select 'Wiremap' As TestType, Case When (AutoTestVec & 1) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'Summary1' As TestType, 'Valid' As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'Summary2' As TestType, 'Valid' As Validity From TP Where ParentID in (@TestIDs) Union All 
                            Select 'DC Resistance' As TestType, Case When (AutoTestVec & 2) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All 
                            Select 'Length' As TestType, Case When (AutoTestVec & 4) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'Capacitance' As TestType, Case When (AutoTestVec & 8) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'Impedance' As TestType, Case When (AutoTestVec & 256) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'Propagation Delay' As TestType, Case When (AutoTestVec & 512) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'Delay Skew' As TestType, Case When (AutoTestVec & 512) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'Headroom' As TestType, Case When (AutoTestVec & 4096) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'NVP' As TestType, 'Valid' As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'Return Loss' As TestType, Case When (AutoTestVec & 128) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'Insertion Loss' As TestType, Case When (AutoTestVec & 32) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'NEXT' As TestType, Case When (AutoTestVec & 16) <> 0 Then 'Valid' Else 'InValid' End As Validity  From TP Where ParentID in (@TestIDs) Union All
                            Select 'PS NEXT' As TestType, Case When (AutoTestVec & 1024) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'ACR-N' As TestType, Case When (AutoTestVec & 64) <> 0 Then 'Valid' Else 'InValid' End  As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'PS ACR-N' As TestType, Case When (AutoTestVec & 2048) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'ACR-F' As TestType, Case When (AutoTestVec & 8192) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'TD NEXT' As TestType, Case When (AutoTestVec & 16777216) <> 0 Then 'Valid' Else 'InValid' End As Validity  From TP Where ParentID in (@TestIDs) Union All
                            Select 'TD Return Loss' As TestType, Case When (AutoTestVec & 33554432) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'PS ACR-F' As TestType, Case When (AutoTestVec & 16384) <> 0 Then 'Valid' Else 'InValid' End As Validity From TP Where ParentID in (@TestIDs) Union All
                            Select 'Pair Data' As TestType, Case When ((AutoTestVec & 2) = 0) And ((AutoTestVec & 4) = 0) And ((AutoTestVec & 8) = 0) And  
                            ((AutoTestVec & 256) = 0) And ((AutoTestVec & 512) = 0) And ((AutoTestVec & 4096) = 0) 
                            Then 'InValid' Else 'Valid' End As Validity From TP Where ParentID in (@TestIDs) ";

        /// <summary>
        /// Returns RefLength unscaled. GetWiremapLength divides it by 10 and converts the unit in
        /// C#.
        /// </summary>
        private static string SQLQueryGetWiremapLength = "Select ParentID as TestID, RefLength from Wiremap Where ParentID in (@TestIDs)";
        #endregion
        #region Constructor
        /// <summary>
        /// Only stores the project. No query runs until a method is called.
        /// </summary>
        public DataSourceHelper(LRSProject Project)
        {
            _project = Project;
        }

        public LRSProject Project
        {
            get { return _project; }
        }
        #endregion

        #region public methods

        #region Generic

        /// <summary>
        /// Returns the output in feet if input is feet and meters if input is meter
        /// </summary>
        /// <param name="UnitType"></param>
        /// <param name="Source"></param>
        /// <returns></returns>
        public static string GetStringFeetToMeter(UnitType UnitType, string Source)
        {
            // Rewrites feet SQL into meters SQL by deleting the " * 3.2808" factor and swapping
            // the suffix. For example, "(Value1 / 10.0) * 3.2808)) + ' ft.'" becomes "(Value1 /
            // 10.0))) + ' m.'". Only that exact spacing matches, so text such as "(Limit/10 *
            // 3.2808)=0", or a factor with no ' ft.' suffix, stays in feet.
            return UnitType == UnitType.Feet ? Source : Source.Replace(" * 3.2808)) + ' ft.'", ")) + ' m.'");
        }
        /// <summary>
        /// Returns the output in pf/feet if input is feet and pf/m if input is meter
        /// </summary>
        /// <param name="UnitType"></param>
        /// <param name="Source"></param>
        /// <returns></returns>
        public static string GetStringFeetToMeterPF(UnitType UnitType, string Source)
        {
            // Same approach for capacitance, which divides by 3.2808 to give a per-foot value:
            // "(Value1 / 10.0) / 3.2808)) + ' pf/ft.'" becomes "(Value1 / 10.0))) + ' pf/m.'".
            // Callers apply it to text already passed through GetStringFeetToMeter. The two
            // patterns do not overlap, so the order makes no difference.
            return UnitType == UnitType.Feet ? Source : Source.Replace(" / 3.2808)) + ' pf/ft.'", ")) + ' pf/m.'");
        }
        #region SubTests

        public static DataTable ValidSubTestsSource { get; set; }

        /// <summary>
        /// Runs SQLQueryValidSubTests for one test. Labels are translated in the SQL text before it
        /// runs, replacing English labels with the matching Utilities.TS strings. "PS NEXT", "PS
        /// ACR-N" and "PS ACR-F" are replaced before their shorter forms so the longer labels are
        /// matched whole. GetValidSubTestsString and GetValidPairDataString pass false to keep
        /// English names they can match.
        /// </summary>
        public static DataTable GetValidSubTests(LRSProject Project, int TestID, bool TranslateSubTestNames = true)
        {
            // Untranslated form: only the two summary labels get Utilities.TS text.
            if (!TranslateSubTestNames)
                return Project.GetDataTable(SQLQueryValidSubTests.Replace(TestReplaceString, TestID.ToString()).Replace("Summary1", Utilities.TS.sSummary + " 1").Replace("Summary2", Utilities.TS.sSummary2));
            // The last two replacements turn an apostrophe in two of the substituted phrases into
            // a backtick. These names end up inside single-quoted SQL literals, where an
            // apostrophe would close the literal early.
            return Project.GetDataTable(SQLQueryValidSubTests.Replace(TestReplaceString, TestID.ToString())
                                            .Replace("Wiremap", Utilities.TS.Wiremap)
                                            .Replace("Summary1", Utilities.TS.sSummary + " 1")
                                            .Replace("Summary2", Utilities.TS.sSummary2)
                                            .Replace("Resistance", Utilities.TS.DCResistance)
                                            .Replace("Length", Utilities.TS.Length)
                                            .Replace("Capacitance", Utilities.TS.Capacitance)
                                            .Replace("Impedance", Utilities.TS.Impedance)
                                            .Replace("Delay", Utilities.TS.PropagationDelay)
                                            .Replace("Headroom", Utilities.TS.Headroom)
                                            .Replace("Return Loss", Utilities.TS.ReturnLoss)
                                            .Replace("Insertion Loss", Utilities.TS.Attenuation)
                                            .Replace("PS NEXT", Utilities.TS.PSNEXT)
                                            .Replace("NEXT", Utilities.TS.NEXT)
                                            .Replace("PS ACR-N", Utilities.TS.PSACRN)
                                            .Replace("ACR-N", Utilities.TS.ACRN)
                                            .Replace("PS ACR-F", Utilities.TS.PSACRF)
                                            .Replace("ACR-F", Utilities.TS.ACRF)
                                            .Replace("Pair Data", Utilities.TS.PairData)
                                            .Replace("Pertes d'", "Pertes d`")
                                            .Replace("Perdita d'", "Perdita d`"));
        }
        #endregion SubTests
        /// <summary>
        /// Builds a related report data set for a comma-separated list of test IDs in Filter. The
        /// Tests table comes from GetDataTable and the others from GetDataTableSchema. Thirteen
        /// tables are then named by position and linked to Tests on TestID. Filter goes straight
        /// into each "in (...)" clause, and its first element into the single-test placeholder.
        /// SQLQuerySummary1 is read from the instance field, so after a GetLantekTable call on the
        /// same instance, Summary1 follows the text written there.
        /// </summary>
        public DataSet GetFilteredDataset(string Filter)
        {
            DataSet ds = new DataSet();
            /*===========================================================================================*/
            // Tests Table
            DataTable dt = _project.GetDataTable(SQLQueryTests.Replace(TestReplaceString, Filter));
            /*===========================================================================================*/
            // Summary Bridge Table
            DataTable ssDataTable = _project.GetDataTableSchema(SQLQuerySummaryBridge.Replace(SingleTestReplaceString, (Filter.Split(",".ToCharArray())).GetValue(0).ToString()));
            // The bridge selects quoted literals, so TestID and SummaryID are retyped to int
            // before the relation to Tests.TestID is built. A DataRelation needs parent and child
            // columns of the same type, and ADO.NET allows changing DataType only while a column
            // holds no data.
            ssDataTable.Columns["TestID"].DataType = typeof(int);
            ssDataTable.Columns["SummaryID"].DataType = typeof(int);
            /*===========================================================================================*/
            // Summary Table
            DataTable summaryDataTable1 = _project.GetDataTableSchema(SQLQuerySummary1.Replace(SingleTestReplaceString, (Filter.Split(",".ToCharArray())).GetValue(0).ToString()).Replace(TestReplaceString, Filter));
            DataTable summaryDataTable2 = _project.GetDataTableSchema(SQLQuerySummary2.Replace(TestReplaceString, Filter));
            // Same retyping for both summary tables before they are linked to Tests.
            summaryDataTable1.Columns["TestID"].DataType = typeof(int);
            summaryDataTable2.Columns["TestID"].DataType = typeof(int);
            summaryDataTable1.Columns["SummaryID"].DataType = typeof(int);
            summaryDataTable2.Columns["SummaryID"].DataType = typeof(int);
            /*===========================================================================================*/
            // Paird Data
            DataTable subTestChartDataTable = _project.GetDataTableSchema(SQLQueryPairData.Replace(TestReplaceString, Filter));
            /*===========================================================================================*/
            // SubTest Chart Tables
            DataTable subTestChartDataTable1 = _project.GetDataTableSchema(SQLSubTestChart.Replace(TestTypeReplaceString, "1").Replace(TestReplaceString, Filter));
            // The chart tables differ only in the @TestTypeID number. The names given below pair 1
            // with NEXT, 2 with Return Loss and so on up to 8 with PS-ACRF, so the two orders must
            // change together.
            DataTable subTestChartDataTable2 = _project.GetDataTableSchema(SQLSubTestChart.Replace(TestTypeReplaceString, "2").Replace(TestReplaceString, Filter));
            DataTable subTestChartDataTable3 = _project.GetDataTableSchema(SQLSubTestChart.Replace(TestTypeReplaceString, "3").Replace(TestReplaceString, Filter));
            DataTable subTestChartDataTable4 = _project.GetDataTableSchema(SQLSubTestChart.Replace(TestTypeReplaceString, "4").Replace(TestReplaceString, Filter));
            DataTable subTestChartDataTable5 = _project.GetDataTableSchema(SQLSubTestChart.Replace(TestTypeReplaceString, "5").Replace(TestReplaceString, Filter));
            DataTable subTestChartDataTable6 = _project.GetDataTableSchema(SQLSubTestChart.Replace(TestTypeReplaceString, "6").Replace(TestReplaceString, Filter));
            DataTable subTestChartDataTable7 = _project.GetDataTableSchema(SQLSubTestChart.Replace(TestTypeReplaceString, "7").Replace(TestReplaceString, Filter));
            DataTable subTestChartDataTable8 = _project.GetDataTableSchema(SQLSubTestChart.Replace(TestTypeReplaceString, "8").Replace(TestReplaceString, Filter));
            /*===========================================================================================*/
            ds.Tables.Add(dt);
            // Each table is named through its index right after Add, so the Add calls must stay in
            // this order. Indexes 0 to 12 hold Tests, SummaryBridge, Summary1, Summary2, Pair Data
            // and the eight chart tables.
            ds.Tables[0].TableName = "Tests";

            ds.Tables.Add(ssDataTable);
            ds.Tables[1].TableName = "SummaryBridge";

            ds.Tables.Add(summaryDataTable1);
            ds.Tables[2].TableName = "Summary1";
            ds.Tables.Add(summaryDataTable2);
            ds.Tables[3].TableName = "Summary2";

            ds.Tables.Add(subTestChartDataTable);
            ds.Tables[4].TableName = "Pair Data";

            ds.Tables.Add(subTestChartDataTable1);
            ds.Tables[5].TableName = "NEXT";
            ds.Tables.Add(subTestChartDataTable2);
            ds.Tables[6].TableName = "Return Loss";
            ds.Tables.Add(subTestChartDataTable3);
            ds.Tables[7].TableName = "Insertion Loss";
            ds.Tables.Add(subTestChartDataTable4);
            ds.Tables[8].TableName = "ACRN";
            ds.Tables.Add(subTestChartDataTable5);
            ds.Tables[9].TableName = "ACRF";
            ds.Tables.Add(subTestChartDataTable6);
            ds.Tables[10].TableName = "PS-NEXT";
            ds.Tables.Add(subTestChartDataTable7);
            ds.Tables[11].TableName = "PS-ACRN";
            ds.Tables.Add(subTestChartDataTable8);
            ds.Tables[12].TableName = "PS-ACRF";
            /*===========================================================================================*/

            DataRelation r;

            // Summary Bridge Data Relations
            r = new DataRelation("Summary", dt.Columns["TestID"], ssDataTable.Columns["TestID"]);
            // Every relation has Tests.TestID as parent. This DataRelation constructor also
            // creates a unique constraint on the parent and a foreign key on the child. A
            // duplicate TestID in Tests, or a child TestID missing from Tests, therefore makes
            // Relations.Add throw.
            ds.Relations.Add(r);
            // RelationSummary Data Relations
            r = new DataRelation("Summary1", dt.Columns["TestID"], summaryDataTable1.Columns["TestID"]);
            ds.Relations.Add(r);
            r = new DataRelation("Summary2", dt.Columns["TestID"], summaryDataTable2.Columns["TestID"]);
            ds.Relations.Add(r);

            r = new DataRelation("Pair Data", dt.Columns["TestID"], subTestChartDataTable.Columns["TestID"]);
            ds.Relations.Add(r);

            r = new DataRelation("NEXT", dt.Columns["TestID"], subTestChartDataTable1.Columns["TestID"]);
            ds.Relations.Add(r);
            r = new DataRelation("Return Loss", dt.Columns["TestID"], subTestChartDataTable2.Columns["TestID"]);
            ds.Relations.Add(r);
            r = new DataRelation("Insertion Loss", dt.Columns["TestID"], subTestChartDataTable3.Columns["TestID"]);
            ds.Relations.Add(r);
            r = new DataRelation("ACRN", dt.Columns["TestID"], subTestChartDataTable4.Columns["TestID"]);
            ds.Relations.Add(r);
            r = new DataRelation("ACRF", dt.Columns["TestID"], subTestChartDataTable5.Columns["TestID"]);
            ds.Relations.Add(r);
            r = new DataRelation("PS-NEXT", dt.Columns["TestID"], subTestChartDataTable6.Columns["TestID"]);
            ds.Relations.Add(r);
            r = new DataRelation("PS-ACRN", dt.Columns["TestID"], subTestChartDataTable7.Columns["TestID"]);
            ds.Relations.Add(r);
            r = new DataRelation("PS-ACRF", dt.Columns["TestID"], subTestChartDataTable8.Columns["TestID"]);
            ds.Relations.Add(r);
            /*===========================================================================================*/
            return ds;
        }
        #endregion 

        #region Single And Multi Test Report Source Methods
        public DataSet GetCompleteDataset(int JobID)
        {
            DataSet ds = new DataSet();

            return ds;

        }
        /// <summary>
        /// The loop runs from 0 up to, but not including, the relation count. The relation count
        /// is looked up for the given test type.
        /// </summary>
        public DataSet GetDataSet(string JobType, int TestID, UnitType UnitType, Utilities.WiremapOptions WiremapType, ChartType ChartType, string TestType)
        {
            // Tables are added and named in relation order, so table i always carries the name of
            // relation i. DataTableCollection.Add rejects a null table, so GetDataTable must
            // return a table for every index below the count.
            DataSet ds = new DataSet();
            for (int i = 0; i < GetRelationCount(JobType, TestType); i++)
            {
                DataTable dt = GetDataTable(JobType, TestID, i, UnitType, WiremapType, ChartType, TestType);
                ds.Tables.Add(dt);
                ds.Tables[i].TableName = AssignRelationName(JobType, i, TestType);
            }
            return ds;
        }

        public DataTable GetDataTable(string JobType, int TestID, int RelationIndex, UnitType UnitType, Utilities.WiremapOptions WiremapType, ChartType ChartType, string TestType, bool AddLimitInSummary = false, bool AddExtendedSummary = false)
        {
            // Routes by job type. IsSignalTek jobs ignore the unit, chart, test type and summary
            // options, and they clear ConsiderHidingTabs.
            if (IsSignalTek(JobType))
            {
                ConsiderHidingTabs = false;
                return GetSignaltekTable(TestID, RelationIndex, WiremapType);
            }
            else
                return GetLantekTable(TestID, RelationIndex, UnitType, WiremapType, ChartType, TestType, JobType, AddLimitInSummary, AddExtendedSummary);
        }
        #region Lantek Report Sections
        /// <summary>
        /// Builds one Lantek report section. For twisted pair and coax it first derives the valid
        /// pairs, the valid sub-tests and the pair relevance table. It then switches on
        /// RelationIndex: 0 is Summary 1, 1 Summary 2, 2 Wiremap, 3 Pair Data, and 4 and up are one
        /// sub-test each. Fiber uses index 0 for autotest and 1 for length. TDR returns one table
        /// for any index. Any other test type returns an empty table.
        /// </summary>
        private DataTable GetLantekTable(int TestID, int RelationIndex, UnitType UnitType, Utilities.WiremapOptions WiremapType, ChartType ChartType, string TestType, string JobType, bool AddLimitInSummary = false, bool AddExtendedSummary = false, bool AddSubTestCharts = true)
        {
            // The empty table is what unmatched fiber indexes and unknown test types return.
            DataTable ReturnTable = new DataTable();
            // Set false first and true only on the twisted pair or coax branch, so after any call
            // the static flag tells which branch ran last.
            ConsiderHidingTabs = false;
            if (IsTwistedCoax(TestType))
            {
                ConsiderHidingTabs = true;
                // The pair list is parsed elsewhere as a quoted, comma-separated string. An empty
                // list ends the section with null before any other query runs.
                string ValidPairs = GetValidPairsString(_project, TestID);
                if (ValidPairs == "")
                    return null;
                // The second form is made with ReturnNullPairs set to true.
                // GetPairsWithRelevanceDataTable then maps it by position onto the four standard
                // pairs and marks empty entries Invalid.
                string NullPairs = GetValidPairsString(_project, TestID, true);

                string ValidSubTests = GetValidSubTestsString(_project, TestID);

                DataTable PairsTable = GetPairsWithRelevanceDataTable(NullPairs);
                // Published through the static property, replacing whatever an earlier call
                // stored.
                DataSourceHelper.PairsTable = PairsTable;

                string[] ValidPairsArray = CreatePairArrayFromPairString(ValidPairs);

                // The valid pair labels are mapped back to standard names through PairsTable,
                // because the SQL filters below compare them with the pair names stored in the
                // tables. For example, if standard 7,8 has relevant label 1,2, then '1,2' becomes
                // '7,8'.
                ValidPairs = GetStandardPairsString(ValidPairsArray, PairsTable);

                switch (RelationIndex)
                {
                    #region Pair Data
                    // Summary 1: the instance field SQLQuerySummary1 is replaced by text from
                    // SubTestQueryHelper.CreatePairDataSummary1Query for the valid base pairs. Its
                    // @FromQuery also unions NVP (type 6), Capacitance (type 7) and Impedance
                    // (type 8) rows.
                    case 0:
                        string ValidPairDataTests = GetValidPairDataString(_project, TestID);

                        // Combination entries such as '7,8-3,6' are dropped. Each remaining label
                        // is then mapped to its standard name before being passed to
                        // CreatePairDataSummary1Query.
                        ValidPairsArray = GetBasePairs(ValidPairsArray);
                        ValidPairsArray = GetStandardPairsArray(ValidPairsArray, PairsTable);
                        SQLQuerySummary1 = SubTestQueryHelper.CreatePairDataSummary1Query(ValidPairsArray, AddLimitInSummary)
                                                             .Replace("@FromQuery", @" Select ParentID as TestID, 1 As TestTypeID, 'Length' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),(Value1 / 10.0) * 3.2808)) + ' ft.' As [7,8], 
    Convert(nvarchar,Convert(Decimal(10,1),(Value2 / 10.0) * 3.2808)) + ' ft.' As [3,6], 
    Convert(nvarchar,Convert(Decimal(10,1),(Value3 / 10.0) * 3.2808)) + ' ft.' As [5,4], 
    Convert(nvarchar,Convert(Decimal(10,1),(Value4 / 10.0) * 3.2808)) + ' ft.' As [1,2],
    '<' + Convert(nvarchar,Convert(Decimal(10,1),Limit / 10 * 3.2808)) + ' ft.' As [Limit], 
    Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue
    From Length Where ParentID in (@TestIDs)
    Union All
    Select ParentID as TestID, 2 As TestTypeID, 'Propagation Delay' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),Delay1 / 10.0 )) + ' ns' As [7,8], 
    Convert(nvarchar,Convert(Decimal(10,1),Delay2 / 10.0 )) + ' ns' As [3,6], 
    Convert(nvarchar,Convert(Decimal(10,1),Delay3 / 10.0 )) + ' ns' As [5,4], 
    Convert(nvarchar,Convert(Decimal(10,1),Delay4 / 10.0 )) + ' ns' As [1,2],
    '<' + Convert(nvarchar,Convert(Decimal(10,1), DelayLimit / 10)) + ' ns' As [Limit], 
    Case When (DelayLimit/10)>0 And (Delay1/10)<(DelayLimit/10)  And (Delay2/10)<(DelayLimit/10)  And (Delay3/10)<(DelayLimit/10)  And (Delay4/10)<(DelayLimit/10) THEN 'Pass' Else 'Fail' End As ResultValue
    From Delay Where ParentID in (@TestIDs)
    Union All
    Select ParentID as TestID, 3 As TestTypeID, 'Delay Skew' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),Skew1 / 10.0 )) + ' ns' As [7,8], 
    Convert(nvarchar,Convert(Decimal(10,1),Skew2 / 10.0 )) + ' ns' As [3,6], 
    Convert(nvarchar,Convert(Decimal(10,1),Skew3 / 10.0 )) + ' ns' As [5,4], 
    Convert(nvarchar,Convert(Decimal(10,1),Skew4 / 10.0 )) + ' ns' As [1,2],
    '<' + Convert(nvarchar,Convert(Decimal(10,1), SkewLimit / 10)) + ' ns' As [Limit], 
    Case 
    When (SkewLimit/10)>0 And (Skew1/10)<(SkewLimit/10)  And (Skew2/10)<(SkewLimit/10)  And (Skew3/10)<(SkewLimit/10)  And (Skew4/10)<(SkewLimit/10)  THEN 'Pass' Else 'Fail' End As ResultValue
    From Delay Where ParentID in (@TestIDs)
    Union All
    Select ParentID as TestID, 4 As TestTypeID, 'DC Resistance' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),Value1 / 10.0 )) + ' ohms' As [7,8], 
    Convert(nvarchar,Convert(Decimal(10,1),Value2 / 10.0 )) + ' ohms' As [3,6], 
    Convert(nvarchar,Convert(Decimal(10,1),Value3 / 10.0 )) + ' ohms' As [5,4], 
    Convert(nvarchar,Convert(Decimal(10,1),Value4 / 10.0 )) + ' ohms' As [1,2],
    '<' + Convert(nvarchar,Convert(Decimal(10,1), Limit / 10)) + ' ohms'  As [Limit], 
    Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass <>0 And Marginal <> 0 THEN '*Fail' Else 'Fail' End As ResultValue
    From Resistance Where ParentID in (@TestIDs)
    Union All
    Select ParentID as TestID, 5 As TestTypeID, 'Headroom' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),Value / 10.0 )) + ' dB' As [7,8], 
    '' As [3,6], 
    '' As [5,4], 
    '' As [1,2],
    '' As [Limit], 
    Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue
    From Headroom Where ParentID in (@TestIDs)
    Union All
    Select ID as TestID, 6 As TestTypeID, 'NVP' As TestType, 
    Convert(nvarchar,PropRate1) + ' %' As [7,8], 
    Convert(nvarchar,PropRate2) + ' %' As [3,6], 
    Convert(nvarchar,PropRate3) + ' %' As [5,4], 
    Convert(nvarchar,PropRate4) + ' %' As [1,2],
    '' As [Limit], '' As ResultValue 
    From Test Where ID in (@TestIDs)
    Union All
    Select ParentID as TestID, 7 As TestTypeID, 'Capacitance' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),(Value1 / 10.0) / 3.2808)) + ' pf/ft.' As [7,8], 
    Convert(nvarchar,Convert(Decimal(10,1),(Value2 / 10.0) / 3.2808)) + ' pf/ft.' As [3,6], 
    Convert(nvarchar,Convert(Decimal(10,1),(Value3 / 10.0) / 3.2808)) + ' pf/ft.' As [5,4], 
    Convert(nvarchar,Convert(Decimal(10,1),(Value4 / 10.0) / 3.2808)) + ' pf/ft.' As [1,2],
    '<' + Convert(nvarchar,Convert(Decimal(10,1), (Limit / 10) / 3.2808)) + ' pf/ft.' As [Limit], 
    Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue
    From Capacitance Where ParentID in (@TestIDs)
    Union All
    Select ParentID as TestID, 8 As TestTypeID, 'Impedance' As TestType, 
    Convert(nvarchar,Convert(Decimal(10,1),Value1 / 10.0 )) + ' ohms' As [7,8], 
    Convert(nvarchar,Convert(Decimal(10,1),Value2 / 10.0 )) + ' ohms' As [3,6], 
    Convert(nvarchar,Convert(Decimal(10,1),Value3 / 10.0 )) + ' ohms' As [5,4], 
    Convert(nvarchar,Convert(Decimal(10,1),Value4 / 10.0 )) + ' ohms' As [1,2],
    Convert(nvarchar,Convert(Decimal(10,1),[Min] / 10.0 )) + ' - ' + Convert(nvarchar,Convert(Decimal(10,1),[Max] / 10.0 )) + ' ohms' As [Limit], 
    Case When Pass=0 And Marginal=0 THEN 'Pass' When Pass=0 And Marginal<>0 THEN '*Pass' When Pass<>0 And Marginal<> 0 THEN '*Fail' Else 'Fail' End As ResultValue
    From Impedance Where ParentID in (@TestIDs) ");


                        // Both placeholders get the one test ID. " AND  TestType in (...)" then
                        // restricts rows to the valid pair-data tests, e.g. ('DC
                        // Resistance','Length'). The feet-to-meters rewrite runs first and the pf
                        // rewrite second, both on the complete text.
                        ReturnTable = _project.GetDataTable(GetStringFeetToMeterPF(UnitType, GetStringFeetToMeter(UnitType, SQLQuerySummary1.Replace(SingleTestReplaceString, TestID.ToString()).Replace(TestReplaceString, TestID.ToString()) + AndString + SubTestJoinString.Replace(SubTestReplaceString, ValidPairDataTests))));

                        // ResultValue drives the icon, stored in a new Result column.
                        // ApplyPairRelevance then turns the standard Worst Case Pair into its
                        // relevant label, and coax tests overwrite that column with "Cx".
                        ReturnTable = AddPassFailImage(ReturnTable, "ResultValue", "Result");
                        ReturnTable = ApplyPairRelevance(ReturnTable, PairsTable, "Worst Case Pair");
                        if (IsCoax(TestType) && ReturnTable != null)
                            ReturnTable = OverLapPairForCoax(ReturnTable, "Worst Case Pair");
                        break;
                    #endregion
                    #region Summary 2
                    case 1:
                        // IsLanTEKI jobs run the unfiltered query and filter pairs in memory with
                        // UpdateDataTableForLanTEKI, which first folds ACR-N combinations into
                        // single pairs. Other jobs filter pairs and sub-tests in SQL.
                        if (IsLanTEKI(JobType))
                        {
                            ReturnTable = _project.GetDataTable(GetStringFeetToMeter(UnitType, SQLQuerySummary2.Replace(TestReplaceString, TestID.ToString())));
                            ReturnTable = UpdateDataTableForLanTEKI(ReturnTable, ValidPairs);
                        }
                        else
                            ReturnTable = _project.GetDataTable(GetStringFeetToMeter(UnitType, SQLQuerySummary2.Replace(TestReplaceString, TestID.ToString()) + WhereString + PairJoinString.Replace(PairReplceString, ValidPairs) + AndString + SubTestJoinString.Replace(SubTestReplaceString, ValidSubTests)));

                        // With no valid sub-tests the section returns an empty table rather than
                        // null.
                        if (ValidSubTests == "")
                            return new DataTable();

                        // The quoted list becomes an OR of "TestType like 'name%'" tests on the
                        // Utilities.TS names. The summary builders use it as a DataTable.Select
                        // filter.
                        ValidSubTests = TranslateValidSubTestsString(ValidSubTests);
                        DataTable dt;
                        if (!AddExtendedSummary)
                            dt = AddPassFailImage(CreateSubTestSummary(ReturnTable, ValidSubTests), "Result", "ResultIcon");
                        else
                            dt = AddPassFailImage(CreateExtendedSubTestSummary(ReturnTable, ValidSubTests), "Result", "ResultIcon");
                        // The summary builders return null after catching an exception. In that
                        // case the raw query rows are cleared, so the caller gets the columns
                        // without data.
                        if (dt != null)
                            ReturnTable = ApplyPairRelevance(dt, PairsTable, "Pair");
                        else if (ReturnTable != null)
                            ReturnTable.Rows.Clear();
                        if (IsCoax(TestType) && ReturnTable != null)
                            ReturnTable = OverLapPairForCoax(ReturnTable, "Pair");
                        break;
                    #endregion
                    #region Wiremap
                    case 2:
                        // Both branches build one Wiremaps row per Test row. The IsLanTEKI form
                        // takes its length from the Summary 1 Length row; the other takes it from
                        // Wiremap.RefLength.
                        if (IsLanTEKI(JobType))
                        {
                            ReturnTable = AddLantek1WireMap(_project, TestID, _project.GetDataTable(SQLQueryWiremap.Replace(TestReplaceString, TestID.ToString())), UnitType, WiremapType);
                        }
                        else
                        {
                            ReturnTable = AddLantekWireMap(_project, _project.GetDataTable(SQLQueryWiremap.Replace(TestReplaceString, TestID.ToString())), UnitType, WiremapType);
                        }
                        break;
                    #endregion
                    #region Pair Data
                    case 3:
                        ReturnTable = new DataTable();
                        ValidPairDataTests = GetValidPairDataString(_project, TestID);
                        ValidPairsArray = CreatePairArrayFromPairString(ValidPairs);
                        ValidPairsArray = GetBasePairs(ValidPairsArray); // To get only the parent pairs
                        // GetPairDataTable runs the unfiltered SQLQueryPairData and removes only
                        // the invalid test types. The pair columns come back as the query returns
                        // them.
                        ReturnTable = GetPairDataTable(_project, TestID, UnitType, ValidPairDataTests, ValidPairs);
                        break;
                    #endregion
                    #region Pair Summary
                    // Relations 4 and up use SubTestQueries[RelationIndex - 4] with @TestTypeID
                    // set to RelationIndex - 3. So relation 4 (NEXT) reads query 0 with type 1,
                    // and relation 13 (TD Return Loss) reads query 9 with type 10.
                    default:
                        if (ValidPairs == "")
                            return ReturnTable;
                        if (IsLanTEKI(JobType))
                        {
                            ReturnTable = AddPassFailImage(_project.GetDataTable(SubTestQueryHelper.SubTestQueries[RelationIndex - 4].Replace(TestTypeReplaceString, (RelationIndex - 3).ToString()).Replace(TestReplaceString, TestID.ToString())), "Result", "ResultIcon");
                            ReturnTable = UpdateDataTableForLanTEKI(ReturnTable, ValidPairs);
                        }
                        else
                            ReturnTable = AddPassFailImage(_project.GetDataTable(SubTestQueryHelper.SubTestQueries[RelationIndex - 4].Replace(TestTypeReplaceString, (RelationIndex - 3).ToString()).Replace(TestReplaceString, TestID.ToString()) + WhereString + PairJoinString.Replace(PairReplceString, ValidPairs) + AndString + SubTestJoinString.Replace(SubTestReplaceString, ValidSubTests)), "Result", "ResultIcon");
                        // Relations 12 and 13 are the two TD sections. SetTDTestType writes their
                        // English name into every row.
                        if (RelationIndex > 11 && RelationIndex < 14)
                            ReturnTable = SetTDTestType(ReturnTable, RelationIndex);
                        // Charts are added only when the test header has the chart bit set and
                        // AddSubTestCharts is true. The pair IDs come from GetValidPairsIDs, which
                        // matches the Pair column against standard names, so it must run before
                        // ApplyPairRelevance rewrites that column.
                        if (TestHasCharts(TestID))
                        {
                            if (AddSubTestCharts)
                                ReturnTable = AddLantekChart(ReturnTable, TestID.ToString(), UnitType, WiremapType, ChartType, IsLanTEKI(JobType), GetValidPairsIDs(ReturnTable, ValidPairs));
                        }
                        ReturnTable = ApplyPairRelevance(ReturnTable, PairsTable, "Pair");
                        if (IsCoax(TestType) && ReturnTable != null)
                            ReturnTable = OverLapPairForCoax(ReturnTable, "Pair");
                        break;
                        #endregion
                }
                return ReturnTable;
            }
            else if (IsFiber(TestType))
            {

                // Fiber: index 0 gives the autotest loss rows and index 1 the length row. Any
                // other index returns the empty table created above.
                if (RelationIndex == 0)
                {

                    ReturnTable = GetLantekFiberAutotestTable(TestID, TestType, JobType);
                }

                else if (RelationIndex == 1)
                    ReturnTable = GetLantekFiberLengthTable(TestID, UnitType);

                return ReturnTable;
            }
            else if (IsTDR(TestType))
            {
                // Utilities.bIsFeet is a global flag, set from the unit before AddTDRChart runs.
                Utilities.bIsFeet = UnitType == LANTATOR.UnitType.Feet;
                ReturnTable = AddTDRChart(_project.GetDataTable(GetStringFeetToMeter(UnitType, SQLQueryTDR.Replace(TestReplaceString, TestID.ToString()))), TestType);
                // AddTDRChart already reads Rows[0], so a row for the test is assumed. TotalLength
                // is then replaced with GetTDRLen: converted through
                // MathHelper.Length.MetersToFeet with " ft." for feet, or given " m" otherwise.
                DataRow[] dr = ReturnTable.Select("TestID=" + TestID.ToString());
                if (dr != null)
                {
                    dr[0]["TotalLength"] = UnitType == UnitType.Feet ? MathHelper.Length.MetersToFeet(_project.GetTDRLen(TestID)) + " ft." : _project.GetTDRLen(TestID) + " m";
                }
                return ReturnTable;
            }
            else
                return ReturnTable;
        }

        /// <summary>
        /// Returns null for a null table. Otherwise every row's TestType becomes the English
        /// twisted pair name for RelationIndex, e.g. 12 gives "TD NEXT".
        /// </summary>
        private DataTable SetTDTestType(DataTable ReturnTable, int RelationIndex)
        {
            if (ReturnTable == null)
                return null;
            string str = GetRelationNameLantekEnglish(RelationIndex);
            foreach (DataRow dr in ReturnTable.Rows)
                dr["TestType"] = str;
            return ReturnTable;
        }

        /// <summary>
        /// Replaces the pair names in the given columns with the coax core label
        /// </summary>
        /// <param name="ReturnTable"></param>
        /// <param name="ColumnNames"></param>
        /// <returns></returns>
        public static DataTable OverLapPairForCoax(DataTable ReturnTable, string ColumnNames)
        {
            try
            {
                foreach (DataRow dr in ReturnTable.Rows)
                {
                    foreach (string colName in ColumnNames.Split("|".ToCharArray()))
                        dr[colName] = "Cx";
                }
            }
            catch
            {
                Console.Write("Exception....");
            }
            return ReturnTable;
        }

        /// <summary>
        /// Case-sensitive test on the English word only. IsTwistedCoax also checks the Utilities.TS
        /// name.
        /// </summary>
        public static bool IsCoax(string TestType)
        {
            return TestType.Contains("Coax");
        }


        /// <summary>
        /// Turns a quoted list such as "'NEXT','Return Loss'" into a DataTable.Select filter. Names
        /// are first replaced with Utilities.TS strings, longer labels before the shorter ones they
        /// contain. Each element then loses its first and last character (the quotes) and anything
        /// from an inner apostrophe on, becoming " TestType like 'name%' ". The parts are joined
        /// with OR. The input must be non-empty with elements of at least two characters, and
        /// callers return early on an empty list.
        /// </summary>
        private string TranslateValidSubTestsString(string ValidSubTests)
        {
            ValidSubTests = ValidSubTests.Replace("PS NEXT", Utilities.TS.PSNEXT)
                .Replace("Insertion Loss", Utilities.TS.Attenuation)
                .Replace("Return Loss", Utilities.TS.ReturnLoss)
                .Replace("PS ACR-N", Utilities.TS.PSACRN)
                .Replace("PS ACR-F", Utilities.TS.PSACRF)
                .Replace("NEXT", Utilities.TS.NEXT)
                .Replace("ACR-N", Utilities.TS.ACRN)
                .Replace("ACR-F", Utilities.TS.ACRF)
                .Replace("Wiremap", Utilities.TS.Wiremap);
            string ReturnString = "";
            foreach (string subTestName in ValidSubTests.Split(",".ToCharArray()))
            {
                string cleanSubTestName = subTestName.Remove(subTestName.Length - 1, 1).Remove(0, 1).Split("'".ToCharArray()).GetValue(0).ToString();
                string TempStr = " TestType like '" + cleanSubTestName + "%' ";
                ReturnString = ReturnString == "" ? TempStr : ReturnString + " OR " + TempStr;

            }
            return ReturnString;
        }

        /// <summary>
        /// Renames standard pair columns to their relevant labels. Each new name first gets a '|'
        /// suffix so it cannot clash with a standard column still present. Leftover standard
        /// columns are then removed, ignoring missing ones, and the suffixes are stripped. Example:
        /// with 7,8 mapped to 1,2, column "7,8" becomes "1,2|", the old "1,2" column is removed if
        /// it was not renamed itself, and "1,2|" becomes "1,2". The new names are kept joined with
        /// '¬' for the final loop, and a copy is returned.
        /// </summary>
        private DataTable ApplyPairDataRelevance(DataTable ReturnTable, string[] ValidPairsArray, DataTable PairsTable)
        {
            string ColumnNames = "";
            foreach (string pair in ValidPairsArray)
            {
                string relevantPairName = PairsTable.Select("Pair='" + pair + "'")[0]["RelPair"].ToString();
                ReturnTable.Columns[pair].ColumnName = relevantPairName + "|";
                ColumnNames = ColumnNames == "" ? relevantPairName + "|" : ColumnNames + "¬" + relevantPairName + "|";
            }

            foreach (string nullPair in new string[] { "7,8", "3,6", "5,4", "1,2" })
            {
                try
                {
                    ReturnTable.Columns.Remove(nullPair);
                }
                catch { }
            }

            foreach (string columnName in ColumnNames.Split("¬".ToCharArray()))
            {
                ReturnTable.Columns[columnName].ColumnName = columnName.Replace("|", "");
            }
            return ReturnTable.Copy();
        }
        /// <summary>
        /// Maps relevant labels back to standard pair names and returns them as a quoted list.
        /// Combination labels are mapped part by part around '-'. With relevant 1,2 at standard 7,8
        /// and 3,6 at 3,6, ["1,2-3,6"] gives "'7,8-3,6'". A label missing from PairsTable makes the
        /// [0] index throw.
        /// </summary>
        public static string GetStandardPairsString(string[] ValidPairsArray, DataTable PairsTable)
        {
            string ReturnString = "";
            foreach (string pair in ValidPairsArray)
            {
                string ActualPair = "";
                string[] pairs = pair.Split("-".ToCharArray());
                foreach (string validPair in pairs)
                {
                    string p = PairsTable.Select("RelPair='" + validPair + "'")[0]["Pair"].ToString();
                    ActualPair = ActualPair == "" ? p : ActualPair + "-" + p;
                }
                ReturnString = ReturnString == "" ? "'" + ActualPair + "'" : ReturnString + ",'" + ActualPair + "'";
            }
            return ReturnString;
        }
        /// <summary>
        /// Single-label form of GetStandardPairsString that keeps positions in an array.
        /// Combination labels are not split, so callers pass base pairs only.
        /// </summary>
        private string[] GetStandardPairsArray(string[] ValidPairsArray, DataTable PairsTable)
        {
            string[] ReturnStringArray = new string[ValidPairsArray.Length];

            int index = 0;
            foreach (string pair in ValidPairsArray)
            {
                ReturnStringArray[index] = PairsTable.Select("RelPair='" + pair + "'")[0]["Pair"].ToString();
                index++;
            }
            return ReturnStringArray;
        }
        /// <summary>
        /// Adds "4,5" to Pair where PairName mentions 4,5 but Pair does not. A single name sets
        /// Pair to "4,5"; for a combination, 4,5 goes first or last depending on where it appears
        /// in the name. So PairName "1,2-4,5" with Pair "1,2" gives "1,2-4,5". Rows change in
        /// place, and the same table is returned.
        /// </summary>
        public static DataTable CorrectPairs(string subTestName, DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                string name = row["PairName"].ToString();
                if (name.Contains("4,5") && !row["Pair"].ToString().Contains("4,5"))
                {
                    if (name.Contains("-"))
                    {
                        if (name.IndexOf("4,5") == 0)
                        {
                            row["Pair"] = "4,5-" + row["Pair"].ToString();
                        }
                        else
                        {
                            row["Pair"] = row["Pair"].ToString() + "-4,5";
                        }
                    }
                    else
                        row["Pair"] = "4,5";
                }
            }
            return table;
        }
        /// <summary>
        /// Rewrites the pair column of each row from standard to relevant labels, splitting
        /// combinations on '-'. With 7,8 mapped to 1,2 and 3,6 to 3,6, "7,8-3,6" becomes "1,2-3,6".
        /// A part with no match in PairsTable is dropped, so an unknown single pair becomes "".
        /// Exceptions are written to the console, leaving rows updated so far. A null table passes
        /// through unchanged.
        /// </summary>
        public static DataTable ApplyPairRelevance(DataTable ReturnTable, DataTable PairsTable, string PairColumnName)
        {
            if (ReturnTable == null)
                return ReturnTable;
            try
            {
                foreach (DataRow dr in ReturnTable.Rows)
                {
                    string ActualPair = "";
                    string Pairs = dr[PairColumnName].ToString();
                    foreach (string pair in Pairs.Split("-".ToCharArray()))
                    {
                        try
                        {
                            if (pair != "")
                            {
                                DataRow[] drarr = PairsTable.Select("Pair='" + pair + "'");
                                if (drarr != null && drarr.Length > 0)
                                {
                                    DataRow rdr = drarr[0];
                                    string p = rdr["RelPair"].ToString();
                                    ActualPair = ActualPair == "" ? p : ActualPair + "-" + p;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("ApplyPairRelevance->" + ex.Message);
                        }
                    }
                    dr[PairColumnName] = ActualPair;
                }
            }
            catch
            {
                Console.Write("ApplyPairRelevance");
            }

            return ReturnTable;
        }

        /// <summary>
        /// Fills RelPair and Validity of the four standard rows from a quoted list, by position.
        /// Quotes become '|' and "|,|" between entries becomes '¬'. The remaining replacements
        /// handle commas next to separators, then the bars are dropped, so commas inside labels
        /// survive. Example: "'1,2','','5,4','7,8'" becomes "1,2¬¬5,4¬7,8", so row 3,6 gets RelPair
        /// "" and Invalid. Fewer than four entries makes GetValue throw.
        /// </summary>
        public static DataTable GetPairsWithRelevanceDataTable(string PairIDs)
        {
            DataTable ReturnTable = GetPairsWithRelevanceDataTable();
            int rel = 0;
            string PairIDString = PairIDs.Replace("'", "|");
            PairIDString = PairIDString.Replace("|,|", "¬").Replace(",|", "¬").Replace("|,", "¬").Replace(",¬", "¬¬").Replace("¬,", "¬¬");
            PairIDString = PairIDString.Replace(",¬", "¬¬");
            PairIDString = PairIDString.Replace("¬,", "¬¬");
            PairIDString = PairIDString.Replace("¬,", "¬¬");
            PairIDString = PairIDString.Replace("|", "");
            foreach (DataRow dr in ReturnTable.Rows)
            {
                string Pair = PairIDString.Split("¬".ToCharArray()).GetValue(rel).ToString();
                dr["RelPair"] = Pair;
                dr["Validity"] = Pair == "" ? "Invalid" : "Valid";
                rel++;
            }
            return ReturnTable;
        }

        /// <summary>
        /// Runs the Pair Data query for one test with both unit rewrites and adds icons from
        /// ResultValue into Result. It then keeps only rows whose TestType is in the quoted
        /// ValidPairDataTests list.
        /// </summary>
        public static DataTable GetPairDataTable(LRSProject _project, int TestID, UnitType UnitType, string ValidPairDataTests, string ValidPairs)
        {
            DataTable ReturnTable = AddPassFailImage(_project.GetDataTable(GetStringFeetToMeterPF(UnitType, GetStringFeetToMeter(UnitType, SQLQueryPairData.Replace(TestReplaceString, TestID.ToString())))), "ResultValue", "Result");

            ReturnTable = FilterOutInvalidTests(ReturnTable, ValidPairDataTests);
            return ReturnTable;
        }
        /// <summary>
        /// Returns only the first 4 pairs in a string array
        /// </summary>
        /// <param name="PairsArray">Entire Pairs Array</param>
        /// <returns></returns>
        public static string[] GetBasePairs(string[] PairsArray)
        {
            List<string> p = new List<string>();
            foreach (string pair in PairsArray)
            {
                if (pair.Contains("-"))
                { }
                else
                    p.Add(pair);
            }
            return p.ToArray();
        }

        /// <summary>
        /// ValidPairDataTests is placed inside "TestType in (...)". An empty list makes the filter
        /// invalid, and a filter matching no rows makes CopyToDataTable throw
        /// InvalidOperationException.
        /// </summary>
        public static DataTable FilterOutInvalidTests(DataTable DataTable, string ValidPairDataTests)
        {
            return DataTable.Select(" TestType in (" + ValidPairDataTests + ")").CopyToDataTable();
        }
        /// <summary>
        /// Parses a quoted list while keeping the commas inside each label. "'7,8','','1,2'"
        /// becomes "|7,8|,||,|1,2|", then "|7,8¬¬1,2|", then ["7,8","","1,2"]. An empty string
        /// gives one empty element.
        /// </summary>
        public static string[] CreatePairArrayFromPairString(string ValidPairsString)
        {
            ValidPairsString = ValidPairsString.Replace("'", "|");
            ValidPairsString = ValidPairsString.Replace("|,|", "¬");
            ValidPairsString = ValidPairsString.Replace("|", "");
            return ValidPairsString.Split("¬".ToCharArray());
        }

        /// <summary>
        /// The copy only supplies the column list. Cells of comma-named columns not in the valid
        /// list are blanked in the table passed in, which is also the table returned.
        /// </summary>
        public static DataTable RemoveInValidPairsFromPairData(DataTable DataTable, string ValidPairsString)
        {
            string[] ValidPairs = CreatePairArrayFromPairString(ValidPairsString);
            DataTable ReturnTable = DataTable.Copy();
            foreach (DataColumn dc in ReturnTable.Columns)
            {
                if (!ValidPairs.Contains(dc.ColumnName) && dc.ColumnName.Contains(","))
                {
                    foreach (DataRow dr in DataTable.Rows)
                        dr[dc.ColumnName] = "";
                }
            }
            return DataTable;
        }

        public static string GetValidPairsString(LRSProject Project, int TestID, bool ReturnNullPairs = false)
        {
            DataTable dt = Project.GetDataTable(SQLQueryPairSpecs.Replace(TestReplaceString, TestID.ToString()));
            if (dt == null)
                return "";

            // Reads Rows[0], so the test must have a pair specification row, and Convert.ToInt32
            // rejects NULL values. ReturnNullPairs is passed straight on to
            // TestDataHelper.GetValidPairs.
            DataRow dr = dt.Rows[0];
            return TestDataHelper.GetValidPairs(Convert.ToInt32(dr["Pairs"]), Convert.ToInt32(dr["PairSpec1"]), Convert.ToInt32(dr["PairSpec2"]), Convert.ToInt32(dr["PairSpec3"]), Convert.ToInt32(dr["PairSpec4"]), ReturnNullPairs);
        }
        /// <summary>
        /// For each valid pair name, in list order, finds the first row whose pair column equals it
        /// and adds that row's PairID, which must be a boxed int for the cast. Names with no row
        /// are skipped. The Join on '¬' followed by Split only rebuilds the parsed array.
        /// </summary>
        public static int[] GetValidPairsIDs(DataTable DataTable, string ValidPairsString, string PairColumnName = "Pair")
        {
            ValidPairsString = string.Join("¬", CreatePairArrayFromPairString(ValidPairsString));
            List<int> ReturnList = new List<int>();
            int rel = 0;
            foreach (string pairName in ValidPairsString.Split("¬".ToCharArray()))
            {
                if (pairName != "" && pairName != ",")
                {
                    DataRow dr = DataTable.Select(PairColumnName + "='" + pairName + "'").FirstOrDefault();
                    if (dr != null)
                        ReturnList.Add((int)DataTable.Select(PairColumnName + "='" + pairName + "'").FirstOrDefault()["PairID"]);
                    rel++;
                }
            }
            return ReturnList.ToArray();
        }
        /// <summary>
        /// Same walk as GetValidPairsIDs, but it returns row positions in DataTable.Rows. Any
        /// exception is logged, and the positions found so far are returned.
        /// </summary>
        public static int[] GetValidPairsIDsByPairName(DataTable DataTable, string ValidPairsString, string PairColumnName = "Pair")
        {
            ValidPairsString = string.Join("¬", CreatePairArrayFromPairString(ValidPairsString));
            List<int> ReturnList = new List<int>();
            int rel = 0;
            try
            {
                foreach (string pairName in ValidPairsString.Split("¬".ToCharArray()))
                {
                    if (pairName != "" && pairName != ",")
                    {
                        DataRow dr = DataTable.Select(PairColumnName + "='" + pairName + "'").FirstOrDefault();
                        if (dr != null)
                            ReturnList.Add(DataTable.Rows.IndexOf(dr));
                        rel++;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetValidPairsIDsByPairName exception->" + ex.Message);
            }
            return ReturnList.ToArray();
        }

        /// <summary>
        /// Uses untranslated names so the English TestType filter matches. The result lists the
        /// valid cable sub-tests as "'Wiremap','NEXT',..." in table order, or "" when there are
        /// none or the query returned null.
        /// </summary>
        public static string GetValidSubTestsString(LRSProject Project, int TestID)
        {
            DataTable ValidSubTests = GetValidSubTests(Project, TestID, false);
            string ReturnString = "";
            if (ValidSubTests == null)
                return "";
            foreach (DataRow dr in ValidSubTests.Select("TestType in ('Wiremap', 'NEXT', 'Insertion Loss', 'Return Loss', 'ACR-N', 'ACR-F', 'PS ACR-N', 'PS ACR-F', 'PS NEXT', 'TD NEXT', 'TD Return Loss') AND Validity='Valid'"))
            {
                ReturnString = ReturnString == "" ? "'" + dr["TestType"].ToString() + "'" : ReturnString + ",'" + dr["TestType"].ToString() + "'";
            }
            return ReturnString;
        }
        /// <summary>
        /// Same as GetValidSubTestsString but for the eight pair-data tests, e.g. "'DC
        /// Resistance','Length','NVP'". NVP is always Valid in the source query, so any test with a
        /// TP row lists at least NVP.
        /// </summary>
        public static string GetValidPairDataString(LRSProject Project, int TestID)
        {
            DataTable ValidSubTests = GetValidSubTests(Project, TestID, false);
            string ReturnString = "";
            if (ValidSubTests == null)
                return "";
            foreach (DataRow dr in ValidSubTests.Select("TestType in ('DC Resistance', 'Length', 'Capacitance', 'Impedance', 'Propagation Delay', 'Delay Skew', 'Headroom', 'NVP') AND Validity='Valid'"))
            {
                ReturnString = ReturnString == "" ? "'" + dr["TestType"].ToString() + "'" : ReturnString + ",'" + dr["TestType"].ToString() + "'";
            }
            return ReturnString;
        }

        /// <summary>
        /// ACR-N rows arrive as pair combinations. The four combinations checked are renamed to the
        /// four single pairs in order, and any other ACR-N row is removed; this is safe because
        /// Select returned a separate array. Only rows whose Pair is in ValidPairs are then kept,
        /// sorted by TestID, TestTypeID, HeadTypeID and PairID. If no row remains, CopyToDataTable
        /// throws.
        /// </summary>
        public static DataTable UpdateDataTableForLanTEKI(DataTable ReturnTable, string ValidPairs)
        {

            foreach (DataRow dr in ReturnTable.Select("TestType='ACR-N'"))
            {
                if (dr["Pair"].ToString() == "7,8-3,6")
                    dr["Pair"] = "7,8";
                else if (dr["Pair"].ToString() == "7,8-5,4")
                    dr["Pair"] = "3,6";
                else if (dr["Pair"].ToString() == "7,8-1,2")
                    dr["Pair"] = "5,4";
                else if (dr["Pair"].ToString() == "3,6-5,4")
                    dr["Pair"] = "1,2";
                else
                    ReturnTable.Rows.Remove(dr);
            }
            return ReturnTable.Select("Pair in (" + ValidPairs + ") ", "TestID, TestTypeID, HeadTypeID, PairID").CopyToDataTable();
        }

        /// <summary>
        /// Applies the same ACR-N renaming in place to the named table of a data set, without the
        /// pair filter or sorting.
        /// </summary>
        internal static DataSet UpdateDatasetForLanTEKI(DataSet _dataset, string TableName = "SubTests")
        {
            foreach (DataRow dr in _dataset.Tables[TableName].Select("TestType='ACR-N'"))
            {
                if (dr["Pair"].ToString() == "7,8-3,6")
                    dr["Pair"] = "7,8";
                else if (dr["Pair"].ToString() == "7,8-5,4")
                    dr["Pair"] = "3,6";
                else if (dr["Pair"].ToString() == "7,8-1,2")
                    dr["Pair"] = "5,4";
                else if (dr["Pair"].ToString() == "3,6-5,4")
                    dr["Pair"] = "1,2";
                else
                    _dataset.Tables[TableName].Rows.Remove(dr);
            }
            return _dataset;

        }
        #endregion

        #region TDR Methods

        /// <summary>
        /// Raw TDR row for a test, without the unit rewrite or the chart that GetLantekTable adds.
        /// </summary>
        public DataTable GetTDRTable(int TestID)
        {
            return _project.GetDataTable(SQLQueryTDR.Replace(TestReplaceString, TestID.ToString()));
        }

        /// <summary>
        /// Works on Rows[0] only, so the table must have a row. Twisted pair TDR gets a Pair column
        /// from Channel: 1 gives 7,8, 2 gives 3,6, 3 gives 5,4, and any other value 1,2. Other TDR
        /// gets a Resolution column from AutoTestVec: 1 Low, 2 Medium, anything else High.
        /// ChartDataSourceHelper draws the chart from the project's graph data for that row's
        /// TestID, and it is stored as bytes.
        /// </summary>
        public DataTable AddTDRChart(DataTable DataTable, string TestType)
        {
            DataTable.Columns.Add(new DataColumn("Chart", typeof(Byte[])));

            if (IsTDRTP(TestType))
            {
                string ChannelValue = DataTable.Rows[0]["Channel"].ToString();
                DataTable.Columns.Add(new DataColumn("Pair", typeof(string)));
                if (ChannelValue == "1")
                    DataTable.Rows[0]["Pair"] = "7,8";
                else if (ChannelValue == "2")
                    DataTable.Rows[0]["Pair"] = "3,6";
                else if (ChannelValue == "3")
                    DataTable.Rows[0]["Pair"] = "5,4";
                else
                    DataTable.Rows[0]["Pair"] = "1,2";
            }
            else
            {
                string AutoTestVecValue = DataTable.Rows[0]["AutoTestVec"].ToString();
                DataTable.Columns.Add(new DataColumn("Resolution", typeof(string)));
                if (AutoTestVecValue == "1")
                    DataTable.Rows[0]["Resolution"] = "Low";
                else if (AutoTestVecValue == "2")
                    DataTable.Rows[0]["Resolution"] = "Medium";
                else
                    DataTable.Rows[0]["Resolution"] = "High";

            }
            int TestID = Convert.ToInt32(DataTable.Rows[0]["TestID"]);
            ChartDataSourceHelper cds = new ChartDataSourceHelper();

            byte[] b = ImageHelper.ImageToByte(cds.GetTDRChartImage(_project.GetTDRGraphData(TestID), _project.IsTDR(TestID)));

            DataTable.Rows[0]["Chart"] = b;
            return DataTable;
        }

        /// <summary>
        /// The channel is set on a new TDR object before GetGraphDataByID runs with the caller's
        /// connection and point count.
        /// </summary>
        public TDRDataType GetTDRType(int TestID, int Channel, uint NoOfDataPoints, SqlCeConnection Connection)
        {
            TDR t = new TDR();
            t.Channel = (ushort)Channel;
            return t.GetGraphDataByID(TestID, Connection, NoOfDataPoints);
        }
    
        #endregion
        /// <summary>
        /// Fiber Autotest
        /// </summary>
        /// <param name="TestID"></param>
        /// <param name="TestType"></param>
        /// <param name="JobType"></param>
        /// <returns></returns>
        public DataTable GetLantekFiberAutotestTable(int TestID, string TestType, string JobType)
        {
            // The English label in the SQL is swapped for the Utilities.TS attenuation text, with
            // apostrophes turned into backticks so the literal stays closed. Results must exist
            // before FilterFiberAutoTestResult, which filters on ResultValue, and icons are added
            // last from the remaining rows.
            string Query = SQLQueryLANTEKFiberAutotest.Replace(TestReplaceString, TestID.ToString()).Replace("'Insertion Loss'", "'" + Utilities.TS.Attenuation.Replace("'", "`") + "'");
            DataTable data = _project.GetDataTable(Query);
            data = AddFiberAutoTestResult(data);
            data = FilterFiberAutoTestResult(data, TestType, JobType);
            return AddPassFailImage(data, "ResultValue", "Result");
        }

        public DataTable GetLantekFiberLengthTable(int TestID, UnitType UnitType)
        {
            // Margin is recomputed from the converted Limit and Length texts whenever the limit is
            // not zero, so it follows the chosen unit. For example, a limit of 328.08 and a length
            // of 157.48 give "170.60 ft."; meters get the suffix "m".
            string Query = GetStringFeetToMeter(UnitType, SQLQueryLANTEKFiberLength.Replace(TestReplaceString, TestID.ToString()).Replace("'Length'", "'" + Utilities.TS.Length.Replace("'", "`") + "'"));
            DataTable DataTable = _project.GetDataTable(Query);
            if (DataTable.Rows.Count != 0)
            {
                DataRow dr = DataTable.Rows[0];
                decimal limit = Convert.ToDecimal(MathHelper.Length.RemoveUnit(dr["Limit"].ToString()));
                if (limit != 0)
                {
                    decimal length = Convert.ToDecimal(MathHelper.Length.RemoveUnit(dr["Length"].ToString()));
                    dr["Margin"] = (limit - length).ToString("0.00") + (UnitType == LANTATOR.UnitType.Feet ? " ft." : "m");
                }
            }
            return AddPassFailImage(DataTable, "ResultValue", "Result");
        }

        private DataTable FilterFiberAutoTestResult(DataTable DataTable, string TestType, string JobType)
        {
            // Reshapes fiber autotest rows. A null or empty table comes back unchanged, and any
            // exception returns null. On IsLanTEKIII jobs, rows whose ResultValue equals the
            // Utilities.TS NA text are dropped unless the test is a bidirectional autotest or a
            // power meter. IsFiberTEKIII types get a Direction column holding the Utilities.TS
            // fiber word plus a counter that rises each time ID changes. Rows must therefore
            // arrive grouped by ID, as the SQL orders them; DefaultView.Sort does not reorder
            // Rows.
            try
            {
                if (DataTable == null)
                    return DataTable;
                if (DataTable.Rows.Count == 0)
                    return DataTable;

                bool isLT3 = IsLanTEKIII(JobType);
                bool isFTIII = IsFiberTEKIII(TestType);
                bool isFTIIIAT = IsFiberTEKIIIAutoTest(TestType);
                bool isFTIIIPowerMeter = IsFiberTEKIIIPowerMeter(TestType);

                bool isBidirectional = false;

                if (isFTIIIAT)
                {
                    isBidirectional = Fiber.isBidirectional(TestType);
                }

                if (isLT3)
                    DataTable = isBidirectional || isFTIIIPowerMeter
                        ? DataTable
                        : DataTable.Select("ResultValue<>'" + Utilities.TS.sNA + "'").CopyToDataTable();
                DataTable.DefaultView.Sort = "ID ASC";
                if (isFTIII || TestType.ToUpper().Contains("LOOP"))
                {
                    if (isFTIII)
                        DataTable.Columns.Add(new DataColumn("Direction", typeof(string)));
                    int TestID = 0;
                    int pair = 0;

                    foreach (DataRow dr in DataTable.Rows)
                    {
                        if (isFTIII)
                        {
                            if (TestID != Convert.ToInt32(dr["ID"]))
                            {
                                TestID = Convert.ToInt32(dr["ID"]);
                                pair++;
                            }
                            dr["Direction"] = Utilities.TS.Fiber + " " + pair;
                            // Head labels DH and RH become A and B. On the second fiber, A and B
                            // are swapped through a temporary T, so "B->A" becomes "B->T", then
                            // "A->T", then "A->B".
                            dr["HeadType"] = dr["HeadType"].ToString().Replace("DH", "A").Replace("RH", "B");
                            if (pair == 2)
                                dr["HeadType"] = dr["HeadType"].ToString().Replace("A", "T").Replace("B", "A").Replace("T", "B");
                        }
                        // Loop tests show the same head at both ends.
                        if (TestType.ToUpper().Contains("LOOP"))
                            dr["HeadType"] = isFTIII ? "A->A" : "DH->DH";
                    }
                }
                // This filter reads Direction, which only IsFiberTEKIII types add. For any other
                // type Select throws, and the catch returns null.
                if (isLT3 && TestType.ToUpper().Contains("LOOP"))
                    DataTable = DataTable.Select("Direction='" + Utilities.TS.Fiber + " 1'").CopyToDataTable();
                return DataTable;
            }
            catch
            {
                return null;
            }
        }
        private DataTable AddFiberAutoTestResult(DataTable DataTable)
        {
            DataTable.Columns.Add("ResultValue", typeof(string));
            foreach (DataRow dr in DataTable.Rows)
            {
                // Utilities.testResultFiber gets the row's Pass, Marginal and BitValue, with true
                // as its last argument when Limit is zero.
                dr["ResultValue"] = Utilities.testResultFiber((ushort)Convert.ToInt32(dr["Pass"]), (ushort)Convert.ToInt32(dr["Marginal"]), Convert.ToInt32(dr["BitValue"]), (Convert.ToInt32(dr["Limit"]) == 0 ? true : false));
            }
            return DataTable;
        }

        // Original report special Sections
        public DataTable GetLimitedSubTestSummaryDataTable(int TestID, UnitType UnitType)
        {
            // Unlike Summary 2 in GetLantekTable, the SQL here filters only by pair. The valid
            // sub-tests are applied afterwards as the translated LIKE filter. With no valid
            // sub-test the method returns null.
            string ValidSubTests = GetValidSubTestsString(_project, TestID);
            if (ValidSubTests == "")
                return null;
            string TrnaslatedValidSubTests = TranslateValidSubTestsString(ValidSubTests);
            string ValidPairs = GetValidPairsString(_project, TestID);
            return CreateLimitedSubTestSummary(_project.GetDataTable(GetStringFeetToMeter(UnitType, SQLQuerySummary2.Replace(TestReplaceString, TestID.ToString()) + WhereString + PairJoinString.Replace(PairReplceString, ValidPairs))), TrnaslatedValidSubTests);
        }

        public DataTable CreateSubTestSummary(DataTable DataTable, string ValidSubTests)
        {
            #region Summary Table
            // Makes two rows per TestTypeID. The first is the row with the smallest MarginValue,
            // labelled Utilities.TS.sWorstCase. The second is the row with the smallest WorstValue
            // (largest for type 3), labelled Worst, with columns 7 to 9 overwritten by columns 10
            // to 12. Column positions, and TestType being column 2, follow the sub-test query's
            // shape. Ties go to the first row found. The rows are sorted by TestTypeID, filtered
            // with ValidSubTests and re-sorted. Any exception returns null.
            try
            {
                // ValueType is added to the caller's table, not only to the copy. Calling this
                // twice on the same table therefore throws on the duplicate column and returns
                // null.
                DataTable.Columns.Add(new DataColumn("ValueType", typeof(string)));
                DataTable SubTestTable = DataTable.Copy();
                SubTestTable.Rows.Clear();
                // Made writable so the translated TestType can be stored in column 2 of the copied
                // rows.
                SubTestTable.Columns[2].ReadOnly = false;

                List<object> TestTypeIDs = DataTable.AsEnumerable().Select(r => r["TestTypeID"]).Distinct().ToList();

                foreach (object ttID in TestTypeIDs)
                {
                    DataRow dr = SubTestTable.NewRow();
                    dr = DataTable.Select("TestTypeID=" + (int)ttID).CopyToDataTable().Select("MarginValue=Min(MarginValue)").First();
                    SubTestTable.Rows.Add(dr.ItemArray);
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1][2] = GetTranslatedTestTypeName(dr.ItemArray[2].ToString());
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1]["ValueType"] = Utilities.TS.sWorstCase;

                    DataRow sdr = SubTestTable.NewRow();
                    dr = DataTable.Select("TestTypeID=" + (int)ttID).CopyToDataTable().Select((int)ttID == 3 ? "WorstValue=Max(WorstValue)" : "WorstValue=Min(WorstValue)").First();
                    SubTestTable.Rows.Add(dr.ItemArray);
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1][7] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][10];
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1][8] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][11];
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1][9] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][12];
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1][2] = GetTranslatedTestTypeName(dr.ItemArray[2].ToString());
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1]["ValueType"] = Utilities.TS.Worst;
                }
                DataView dv = new DataView(SubTestTable);
                dv.Sort = "TestTypeID";
                return dv.ToTable().Select(ValidSubTests, "TestID, TestTypeID, ValueType").CopyToDataTable();
            }
            catch
            {
                return null;
            }
            #endregion
        }

        public DataTable CreateExtendedSubTestSummary(DataTable DataTable, string ValidSubTests)
        {
            #region Summary Table
            // Like CreateSubTestSummary, but split by head. Each type gets up to four rows: worst
            // margin and worst value for HeadType DH and RH, labelled WorstCaseMarginDH,
            // WorstCaseMarginRH, WorstCaseValueDH and WorstCaseValueRH. The RH rows are skipped
            // when the DH row's TestType equals Utilities.TS.Attenuation or "Insertion Loss". A
            // type without DH rows, or without RH rows where they are needed, makes
            // CopyToDataTable throw; the error is logged and null returned.
            try
            {
                DataTable.Columns.Add(new DataColumn("ValueType", typeof(string)));
                DataTable SubTestTable = DataTable.Copy();
                SubTestTable.Rows.Clear();
                SubTestTable.Columns[2].ReadOnly = false;

                List<object> TestTypeIDs = DataTable.AsEnumerable().Select(r => r["TestTypeID"]).Distinct().ToList();

                foreach (object ttID in TestTypeIDs)
                {
                    DataRow dr = SubTestTable.NewRow();
                    dr = DataTable.Select("HeadType='DH' And TestTypeID=" + (int)ttID).CopyToDataTable().Select("MarginValue=Min(MarginValue)").First();
                    SubTestTable.Rows.Add(dr.ItemArray);
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1][2] = GetTranslatedTestTypeName(dr.ItemArray[2].ToString());
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1]["ValueType"] = "WorstCaseMarginDH";
                    if (dr["TestType"].ToString() != Utilities.TS.Attenuation && dr["TestType"].ToString() != GetRelationNameLantekEnglish(6).ToString())
                    {
                        dr = SubTestTable.NewRow();
                        dr = DataTable.Select("HeadType='RH' And TestTypeID=" + (int)ttID).CopyToDataTable().Select("MarginValue=Min(MarginValue)").First();
                        SubTestTable.Rows.Add(dr.ItemArray);
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1][2] = GetTranslatedTestTypeName(dr.ItemArray[2].ToString());
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1]["ValueType"] = "WorstCaseMarginRH";
                    }

                    DataRow sdr = SubTestTable.NewRow();
                    dr = DataTable.Select("HeadType='DH' And TestTypeID=" + (int)ttID).CopyToDataTable().Select((int)ttID == 3 ? "WorstValue=Max(WorstValue)" : "WorstValue=Min(WorstValue)").First();
                    SubTestTable.Rows.Add(dr.ItemArray);
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1][7] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][10];
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1][8] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][11];
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1][9] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][12];
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1][2] = GetTranslatedTestTypeName(dr.ItemArray[2].ToString());
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1]["ValueType"] = "WorstCaseValueDH";
                    if (dr["TestType"].ToString() != Utilities.TS.Attenuation && dr["TestType"].ToString() != GetRelationNameLantekEnglish(6).ToString())
                    {
                        sdr = SubTestTable.NewRow();
                        dr = DataTable.Select("HeadType='RH' And TestTypeID=" + (int)ttID).CopyToDataTable().Select((int)ttID == 3 ? "WorstValue=Max(WorstValue)" : "WorstValue=Min(WorstValue)").First();
                        SubTestTable.Rows.Add(dr.ItemArray);
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1][7] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][10];
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1][8] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][11];
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1][9] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][12];
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1][2] = GetTranslatedTestTypeName(dr.ItemArray[2].ToString());
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1]["ValueType"] = "WorstCaseValueRH";
                    }
                }
                DataView dv = new DataView(SubTestTable);
                dv.Sort = "TestTypeID";
                return dv.ToTable().Select(ValidSubTests, "TestID, TestTypeID, ValueType").CopyToDataTable();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Caugth CreateExtendedSubTestSummary ->" + ex.Message);
                return null;
            }
            #endregion
        }
        public DataTable CreateLimitedSubTestSummary(DataTable DataTable, string ValidSubTests)
        {
            #region Summary Table
            // Gives one worst-margin row per type, plus the largest-WorstValue row only for
            // TestTypeID 3. On an exception it returns the input table, which by then has the
            // extra ValueType column, rather than null.
            try
            {
                DataTable.Columns.Add(new DataColumn("ValueType", typeof(string)));
                DataTable SubTestTable = DataTable.Copy();
                SubTestTable.Rows.Clear();
                SubTestTable.Columns[2].ReadOnly = false;

                List<object> TestTypeIDs = DataTable.AsEnumerable().Select(r => r["TestTypeID"]).Distinct().ToList();

                foreach (object ttID in TestTypeIDs)
                {
                    DataRow dr = SubTestTable.NewRow();
                    dr = DataTable.Select("TestTypeID=" + (int)ttID).CopyToDataTable().Select("MarginValue=Min(MarginValue)").First();
                    SubTestTable.Rows.Add(dr.ItemArray);
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1][2] = GetTranslatedTestTypeName(dr.ItemArray[2].ToString());
                    SubTestTable.Rows[SubTestTable.Rows.Count - 1]["ValueType"] = Utilities.TS.sWorstCase;

                    if ((int)ttID == 3)
                    {
                        DataRow sdr = SubTestTable.NewRow();
                        dr = DataTable.Select("TestTypeID=" + (int)ttID).CopyToDataTable().Select((int)ttID == 3 ? "WorstValue=Max(WorstValue)" : "WorstValue=Min(WorstValue)").First();
                        SubTestTable.Rows.Add(dr.ItemArray);
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1][7] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][10];
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1][8] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][11];
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1][9] = SubTestTable.Rows[SubTestTable.Rows.Count - 1][12];
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1][2] = GetTranslatedTestTypeName(dr.ItemArray[2].ToString());
                        SubTestTable.Rows[SubTestTable.Rows.Count - 1]["ValueType"] = Utilities.TS.Worst;
                    }
                }
                DataView dv = new DataView(SubTestTable);
                dv.Sort = "TestTypeID";
                return dv.ToTable().Select(ValidSubTests, "TestID, TestTypeID, ValueType").CopyToDataTable();
            }
            catch
            {
                return DataTable;
            }
            #endregion
        }

        private DataTable AddLantekChart(DataTable DataTable, string TestIDs, UnitType UnitType, Utilities.WiremapOptions WiremapType, ChartType ChartType, bool IsLanTEKI, int[] ValidPairIDs = null)
        {
            // Puts a copy of the sub-test rows and their Test rows in a two-table data set linked
            // on TestID. It then sets the static ReportDataSourceHelper.Project, lets
            // ReportDataSourceHelper.AddLantekChart add the charts, and returns a copy of the
            // resulting SubTests table. TestIDs goes straight into the SQL.
            DataSet ds = new DataSet();

            ds.Tables.Add(_project.GetDataTable("Select ID as TestID, * from Test Where ID in (" + TestIDs + ")"));
            ds.Tables[0].TableName = "Tests";

            ds.Tables.Add(DataTable.Copy());
            ds.Tables[1].TableName = "SubTests";

            ds.Relations.Add(new DataRelation("TestDetails", ds.Tables[0].Columns["TestID"], ds.Tables[1].Columns["TestID"]));

            ReportDataSourceHelper.Project = _project;
            ds = ReportDataSourceHelper.AddLantekChart(ds, ChartType, WiremapType, IsLanTEKI, false, false, null, ValidPairIDs, false, UnitType);
            DataTable = ds.Tables[1].Copy();

            ds = null;
            return DataTable;
        }

        /// <summary>
        /// This method is for creating Summary2 tab in Reports
        /// </summary>
        /// <param name="DataSet"></param>
        /// <returns></returns>
        public DataSet CreateSummary2Table(DataSet DataSet)
        {
            // Starts at table index 4, where GetDataSet puts the first sub-test. For each
            // non-empty table, the first DH or RH row after sorting on ValueAndMargin is copied
            // into "Summary 2": largest first for the table named Insertion Loss, smallest first
            // otherwise. Each table needs a ValueAndMargin column, at least one DH or RH row, and
            // values that fit the Summary 2 columns by position.
            for (int subTestIdx = 4; subTestIdx <= DataSet.Tables.Count - 1; subTestIdx++)
            {
                if (DataSet.Tables[subTestIdx].Rows.Count == 0)
                    continue;
                DataTable dt;
                DataRow worstCaseDataRow = DataSet.Tables["Summary 2"].NewRow();

                if (DataSet.Tables[subTestIdx].TableName == "Insertion Loss")
                {
                    dt = DataSet.Tables[subTestIdx].Select("HeadType='DH' OR HeadType='RH'", "ValueAndMargin DESC").CopyToDataTable();
                    worstCaseDataRow = DataSet.Tables[subTestIdx].Select("HeadType='DH' OR HeadType='RH'", "ValueAndMargin DESC")[0];
                }
                else
                { 
                    dt = DataSet.Tables[subTestIdx].Select("HeadType='DH' OR HeadType='RH'", "ValueAndMargin ASC").CopyToDataTable();
                    worstCaseDataRow = DataSet.Tables[subTestIdx].Select("HeadType='DH' OR HeadType='RH'", "ValueAndMargin ASC")[0];
                }

           
                DataSet.Tables["Summary 2"].Rows.Add(worstCaseDataRow.ItemArray);

            }
            return DataSet;
        }

        /// <summary>
        /// This method is for creating Summary2 tab in Reports
        /// </summary>
        /// <param name="DataTable"></param>
        /// <returns></returns>
        public DataTable CreateSummary2Table(DataTable DataTable)
        {
            // Returns null for an empty table. Otherwise it adds ValueAndMargin to the input
            // table, parsed with the invariant culture from Margin minus its last two characters,
            // so "12.30dB" gives 12.30.
            if (DataTable.Rows.Count == 0)
                return null;

            DataTable.Columns.Add(new DataColumn("ValueAndMargin", typeof(decimal)));

            DataTable SubTestTable = DataTable.Copy();
            SubTestTable.Clear();

            foreach (DataRow dataRow in DataTable.Rows)
            {
                dataRow["ValueAndMargin"] = Convert.ToDecimal(dataRow["Margin"].ToString().Substring(0, dataRow["Margin"].ToString().Length - 2),
                                                              CultureInfo.InvariantCulture);
            }
             DataRow worstCaseDataRow = SubTestTable.NewRow();
             DataTable dt;
             // The result holds a single row in an emptied clone of the input's columns. It is the
             // DH or RH row with the largest ValueAndMargin when the first row's TestType is
             // Insertion Loss, and the smallest otherwise.
             if (DataTable.Rows[0]["TestType"].ToString() == "Insertion Loss")
             {
                dt = DataTable.Select("HeadType='DH' OR HeadType='RH'", "ValueAndMargin DESC").CopyToDataTable();
                worstCaseDataRow = DataTable.Select("HeadType='DH' OR HeadType='RH'", "ValueAndMargin DESC")[0];
             } else 
             {
                dt = DataTable.Select("HeadType='DH' OR HeadType='RH'", "ValueAndMargin ASC").CopyToDataTable();
                worstCaseDataRow = DataTable.Select("HeadType='DH' OR HeadType='RH'", "ValueAndMargin ASC")[0];
             }

            SubTestTable.Rows.Add(worstCaseDataRow.ItemArray);

            return SubTestTable;
            

        }

        private DataRow GetWorstRowofTopTwo(DataTable DataTable)
        {
            // Compares the first two rows by the number before the first 'd' or 'B' in
            // WorstCaseValue, since "dB" is split as characters; "-35.2 dB" gives "-35.2 ", parsed
            // with the current culture. The smaller value wins unless TestType contains the
            // attenuation name, when the larger wins. Ties keep row 0, a one-row table returns
            // that row, and null gives null.
            if (DataTable == null)
                return null;
            if (DataTable.Rows.Count == 1)
                return DataTable.Rows[0];
            double first = Convert.ToDouble(DataTable.Rows[0]["WorstCaseValue"].ToString().Split("dB".ToCharArray()).GetValue(0));
            double second = Convert.ToDouble(DataTable.Rows[1]["WorstCaseValue"].ToString().Split("dB".ToCharArray()).GetValue(0));
            if (!DataTable.Rows[0]["TestType"].ToString().Contains(Utilities.TS.Attenuation))
            {
                if (first <= second)
                    return DataTable.Rows[0];
                else
                    return DataTable.Rows[1];
            }
            else
            {
                if (first >= second)
                    return DataTable.Rows[0];
                else
                    return DataTable.Rows[1];
            }
        }


        /// <summary>
        /// Adds a TabResults table with one merged result per sub-test type and row. A "Pair Data"
        /// row with the merged result of all the tests is added for each test ID.
        /// </summary>
        public DataSet CreateTabResultsTable(string JobType, DataSet DataSet, string TestIDs)
        {
            // IsSignalTek jobs, or a null pass/fail query, leave the data set as it was. Each
            // comma-separated ID is trimmed and stored as TestID on its Pair Data row.
            if (IsSignalTek(JobType))
                return DataSet;
            DataTable DataTable = _project.GetDataTable(SQLQueryLantekPassFail.Replace(TestReplaceString, TestIDs));
            if (DataTable == null)
                return DataSet;
            DataTable DataTablePairData = _project.GetDataTable(SQLQueryLantekPairDataPassFail.Replace(TestReplaceString, TestIDs));
            if (DataTablePairData != null)
            {
                string pairDataResult = CreatePairDataResult(DataTablePairData);
                foreach (string id in TestIDs.Split(','))
                {
                    DataRow dr = DataTable.NewRow();
                    dr["TestID"] = id.Trim();
                    dr["TestType"] = "Pair Data";
                    dr["Result"] = pairDataResult;
                    DataTable.Rows.Add(dr);
                }
            }

            DataSet.Tables.Add(DataTable);
            DataSet.Tables[DataSet.Tables.Count - 1].TableName = "TabResults";
            return DataSet;
        }

        /// <summary>
        /// Pass requires at least one row, with every row a Pass.
        /// After that, any *Pass wins over any *Fail, and anything else is Fail.
        /// </summary>
        private string CreatePairDataResult(DataTable DataTablePairData)
        {
            // For example, rows Pass, *Fail and *Pass give *Pass, because *Pass is checked before
            // *Fail. An empty table gives Fail.
            if (DataTablePairData.Rows.Count > 0 && DataTablePairData.Select("Result<>'Pass'").Count() == 0)
                return "Pass";
            if (DataTablePairData.Select("Result='*Pass'").Count() >= 1)
                return "*Pass";
            if (DataTablePairData.Select("Result='*Fail'").Count() >= 1)
                return "*Fail";
            return "Fail";
        }
        #endregion

        #region SignalTEK

        private DataTable GetSignaltekTable(int TestID, int RelationIndex, Utilities.WiremapOptions WiremapType)
        {
            // Index 0 is the summary, 1 the wiremap built from Test rows, 2 the link, and 3
            // performance with bar charts. Any other index returns an empty table. Icons go into a
            // column named Result, built from ResultValue.
            DataTable ReturnTable = new DataTable();

            if (RelationIndex == 0)
            {
                ReturnTable = AddPassFailImage(_project.GetDataTable(S_SQLQuerySummary.Replace(TestReplaceString, TestID.ToString())), "ResultValue", "Result");
            }
            else if (RelationIndex == 1)
                ReturnTable = AddSignaltekWireMap(_project, _project.GetDataTable(SQLQueryWiremap.Replace(TestReplaceString, TestID.ToString())), WiremapType);
            else if (RelationIndex == 2)
                ReturnTable = AddPassFailImage(_project.GetDataTable(S_SQLQueryLink.Replace(TestReplaceString, TestID.ToString())), "ResultValue", "Result");
            else if (RelationIndex == 3)
                ReturnTable = AddSignaltekPerformanceChart(AddPassFailImage(_project.GetDataTable(S_SQLQueryPerformance.Replace(TestReplaceString, TestID.ToString())), "ResultValue", "Result"));

            return ReturnTable;
        }
        private DataTable CreateWiremapTable(DataRow ParentRow)
        {
            // Makes one Wiremaps row with the pin details joined by '|' and no image. The header
            // comes from ParentRow, and GetPinDetails gets null and false as its other arguments.
            DataTable WiremapTable = GetWiremapDataTable();

            TEST_DATA t = new TEST_DATA();
            t.PopulateTestHeader(ParentRow);
            TPWiremapHelper wmh = new TPWiremapHelper();
            string[] PinDetails;
            PinDetails = wmh.GetPinDetails(t, null, false);

            DataRow wmdr = WiremapTable.NewRow();
            wmdr["TestID"] = ParentRow["TestID"];
            wmdr["PinDetails"] = string.Join("|", PinDetails);

            WiremapTable.Rows.Add(wmdr);
            return WiremapTable;
        }

        public TestHeader GetTestHeader(int TestID)
        {
            // Fills a TEST_DATA header from the first Test row. With no row the result is null.
            DataTable dt = _project.GetDataTable(SQLQueryWiremap.Replace(TestReplaceString, TestID.ToString()));
            if (dt.Rows.Count == 0)
                return null;
            DataRow dr = dt.Rows[0];


            TEST_DATA t = new TEST_DATA();
            t.PopulateTestHeader(dr);
            return t == null ? null : t.Header;
        }

        /// <summary>
        /// Reads bit 0x40000000 of TestInfo.BitsJumble from the header. A missing header, or any
        /// other exception, counts as no charts.
        /// </summary>
        public bool TestHasCharts(int TestID)
        {

            try
            {
                TestHeader th = GetTestHeader(TestID);
                return (th.TestInfo.BitsJumble & 0x40000000u) == 0x40000000u;
            }
            catch
            {
                return false;
            }
        }

        public DataTable GetJobOverallSummary(int JobID)
        {
            // @JobID is replaced by the number, giving one row per cable type as the query
            // describes.
            return _project.GetDataTable(JobOverallSummary.Replace(JobReplaceString, JobID.ToString()));
        }

        #endregion

        #region WireMap
        #region WireMap Images
        /// <summary>
        /// GetTDPoints computes the point count from the given project and NVP. The chart call
        /// itself reads the static ReportDataSourceHelper.Project, which must already be set.
        /// Returns the image byte arrays from ChartDataSourceHelper.GetChartImage.
        /// </summary>
        public static byte[][] UpdateTDImage(LRSProject project, int testId, UnitType unitType, ChartType chartType, string testType, decimal NVP, int startFreqIdx, int[] validPairs)
        {
            ChartDataSourceHelper cds = new ChartDataSourceHelper();
            int tdPoints = GetTDPoints(project, testId, unitType, NVP);
            byte[][] ImageArray = cds.GetChartImage(ReportDataSourceHelper.Project, testId, ChartViewer.GetSubTestDBID(testType), startFreqIdx, tdPoints, ReportDataSourceHelper.GetMaxPairsByTestTypeName(testType), chartType, null, validPairs, true, false, true, Convert.ToDouble(NVP), unitType);
            return ImageArray;
        }

        /// <summary>
        /// Draws the wiremap bitmap from the first Wiremap row and the stored test, or returns null
        /// when drawing gives null. A test with no Wiremap row makes Rows[0] throw.
        /// </summary>
        public static byte[] UpdateWiremapImage(LRSProject project, int folderId, int testId, Utilities.WiremapOptions wiremapType = Utilities.WiremapOptions.STD)
        {
            byte[] image = null;
            TPWiremapHelper wmh = new TPWiremapHelper();
            DataTable wiremapDT = project.GetDataTable(SQLQueryWiremap2.Replace("@TestIDs", testId.ToString()));
            TEST_DATA t = project.ReadTest(project.Connection, folderId, testId);
            string[] PinDetails;
            PinDetails = wmh.GetPinDetails(t, wiremapDT.Rows[0]);
            Bitmap bmp = wmh.drawWiremap(PinDetails, 0, wiremapType);
            if (bmp == null)
                return null;
            else
            {
                image = ImageHelper.ImageToByte(bmp);
                return image;
            }
        }
        #endregion
        /// <summary>
        /// get wire map for lantekii
        /// </summary>
        /// <param name="Project"></param>
        /// <param name="DataTable"></param>
        /// <param name="UnitType"></param>
        /// <param name="WireMapOptions"></param>
        /// <returns></returns>
        public static DataTable AddLantekWireMap(LRSProject Project, DataTable DataTable, UnitType UnitType, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            // Builds one Wiremaps row per Test row with pin details, a fault list
            // (Utilities.TS.None when empty), length text and image. Every failure, and the All
            // option, returns the input Test table instead, so in those cases callers get a
            // different table shape. The single TEST_DATA is refilled by PopulateTestHeader for
            // each row.
            if (DataTable == null)
                return DataTable;
            if (DataTable.Rows.Count == 0)
                return DataTable;
            DataTable WiremapTable = GetWiremapDataTable();
            TEST_DATA t = new TEST_DATA();
            WiremapTable.BeginInit();
            foreach (DataRow ParentRow in DataTable.Rows)
            {
                t.PopulateTestHeader(ParentRow);
                DataTable wiremapDT = Project.GetDataTable(SQLQueryWiremap2.Replace("@TestIDs", ParentRow["TestID"].ToString()));
                if (wiremapDT == null)
                    return DataTable;
                if (wiremapDT.Rows.Count == 0)
                    return DataTable;
                TPWiremapHelper wmh = new TPWiremapHelper();
                // Utilities.bIsFeet is global state. UnitType 0 is taken as feet.
                Utilities.bIsFeet = ((int)UnitType == 0 ? true : false);
                string[] PinDetails;
                PinDetails = wmh.GetPinDetails(t, wiremapDT.Rows[0]);
                if (PinDetails == null)
                    return DataTable;
                string[] PinStatus = wmh.GetPinDetails(t, wiremapDT.Rows[0], true);
                List<string> faultsList = wmh.FaultList(PinStatus, Convert.ToInt32(wiremapDT.Rows[0]["Enhanced"]));

                DataRow wmdr = WiremapTable.NewRow();
                wmdr["TestID"] = ParentRow["ID"];
                wmdr["PinDetails"] = string.Join("|", PinDetails);
                if (faultsList.Count == 0)
                    faultsList.Add(Utilities.TS.None);
                wmdr["Faults"] = string.Join(Environment.NewLine, faultsList);


                double Length;
                // DBNull is not null, but its ToString is "", so the second test catches a NULL
                // RefLength. A set RefLength is divided by 10 to give meters.
                if (wiremapDT.Rows[0]["RefLength"] == null)
                    Length = 0;
                else if (wiremapDT.Rows[0]["RefLength"].ToString().Trim() == "")
                    Length = 0;
                else
                    Length = Convert.ToDouble(wiremapDT.Rows[0]["RefLength"]) / 10.0;
                // A zero length shows "N/A" when Enhanced is 1, and "0.0" with the unit otherwise.
                // Other lengths use 3.2808 for feet with the format "#.#"; RefLength 305 gives
                // 30.5 m, or 100.06 shown as "100.1 ft.".
                if (Length == 0)
                {
                    wmdr["Length"] = Convert.ToInt32(wiremapDT.Rows[0]["Enhanced"]) == 1 ? "N/A" : "0.0" + ((int)UnitType == 0 ? " ft." : " m.");
                } 
                else
                    wmdr["Length"] = (int)UnitType == 0 ? (Length * 3.2808f).ToString("#.#") + " ft." : Length.ToString("#.#") + " m.";

                if (PinDetails == null)
                    return DataTable;

                if (WireMapOptions == Utilities.WiremapOptions.All)
                {
                    return DataTable;
                }
                else
                {
                    Bitmap bmp = wmh.drawWiremap(PinDetails, 0, WireMapOptions);
                    if (bmp == null)
                        return DataTable;

                    wmdr["Wiremap"] = ImageHelper.ImageToByte(bmp);
                    WiremapTable.Rows.Add(wmdr);

                }
            }
            WiremapTable.EndInit();
            return WiremapTable;
        }


        public static DataTable AddLantek1WireMap(LRSProject Project, int testId, DataTable DataTable, UnitType UnitType, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            // Same steps as AddLantekWireMap except the length. It comes from the Length row of
            // Summary 1 that GetLantekTable builds for testId, so every row gets that one test's
            // length. That call runs on a new helper and overwrites the static PairsTable and
            // ConsiderHidingTabs.
            if (DataTable == null)
                return DataTable;
            if (DataTable.Rows.Count == 0)
                return DataTable;
            DataTable WiremapTable = GetWiremapDataTable();
            TEST_DATA t = new TEST_DATA();
            WiremapTable.BeginInit();
            foreach (DataRow ParentRow in DataTable.Rows)
            {
                t.PopulateTestHeader(ParentRow);
                DataTable wiremapDT = Project.GetDataTable(SQLQueryWiremap2.Replace("@TestIDs", ParentRow["TestID"].ToString()));
                if (wiremapDT == null)
                    return DataTable;
                if (wiremapDT.Rows.Count == 0)
                    return DataTable;
                TPWiremapHelper wmh = new TPWiremapHelper();
                Utilities.bIsFeet = ((int)UnitType == 0 ? true : false);
                string[] PinDetails;
                PinDetails = wmh.GetPinDetails(t, wiremapDT.Rows[0]);
                if (PinDetails == null)
                    return DataTable;
                string[] PinStatus = wmh.GetPinDetails(t, wiremapDT.Rows[0], true);
                List<string> faultsList = wmh.FaultList(PinStatus, Convert.ToInt32(wiremapDT.Rows[0]["Enhanced"]));

                DataRow wmdr = WiremapTable.NewRow();
                wmdr["TestID"] = ParentRow["ID"];
                wmdr["PinDetails"] = string.Join("|", PinDetails);
                if (faultsList.Count == 0)
                    faultsList.Add(Utilities.TS.None);
                wmdr["Faults"] = string.Join(Environment.NewLine, faultsList);

                DataSourceHelper dsHelper = new DataSourceHelper(Project);
                DataTable tp = dsHelper.GetLantekTable(testId, 0, UnitType, Utilities.WiremapOptions.STD, ChartType.Standard, "Twisted Pair", "LANTEK");

                double lengthVal = 0;
                string tmpLength = "";
                try
                {
                    // Column 6 of the Length row is read by position. A missing row or column is
                    // swallowed and leaves the text empty, giving length 0. Otherwise the number
                    // before the first space is parsed with the invariant culture and shown with
                    // two decimals, so "98.4 ft." gives "98.40 ft.".
                    tmpLength = tp.Select("TestType='Length'")[0][6].ToString();
                }
                catch
                {
                }
                if (tmpLength != "")
                    lengthVal = Convert.ToDouble(tmpLength.Split(" ".ToCharArray()).GetValue(0), CultureInfo.InvariantCulture);




                if (lengthVal == 0)
                {
                    wmdr["Length"] = Convert.ToInt32(wiremapDT.Rows[0]["Enhanced"]) == 1 ? "N/A" : "0.0" + ((int)UnitType == 0 ? " ft." : " m.");
                }
                else
                    wmdr["Length"] = lengthVal.ToString("0.00") + ((int)UnitType == 0 ? " ft." : " m.");

                if (PinDetails == null)
                    return DataTable;

                if (WireMapOptions == Utilities.WiremapOptions.All)
                {
                    return DataTable;
                }
                else
                {
                    Bitmap bmp = wmh.drawWiremap(PinDetails, 0, WireMapOptions);
                    if (bmp == null)
                        return DataTable;

                    wmdr["Wiremap"] = ImageHelper.ImageToByte(bmp);
                    WiremapTable.Rows.Add(wmdr);

                }
            }
            WiremapTable.EndInit();
            return WiremapTable;
        }

        public static byte[] GetLantekWireMapImage(LRSProject Project, DataRow ParentDataRow, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            // Returns the drawn wiremap as bytes. It returns null when the row or wiremap data is
            // missing, when the All option is chosen, or when every PinDetails entry equals the
            // literal "o0 ".
            if (ParentDataRow == null)
                return null;
            TEST_DATA t = new TEST_DATA();
            t.PopulateTestHeader(ParentDataRow);
            DataTable wiremapDT = Project.GetDataTable(SQLQueryWiremap2.Replace("@TestIDs", ParentDataRow["TestID"].ToString()));
            if (wiremapDT == null)
                return null;
            if (wiremapDT.Rows.Count == 0)
                return null;
            TPWiremapHelper wmh = new TPWiremapHelper();
            string[] PinDetails;
            PinDetails = wmh.GetPinDetails(t, wiremapDT.Rows[0]);
            if (PinDetails == null)
                return null;

            bool blnPaired = false;
            foreach (string s in PinDetails)
            {
                if (s != "o0 ")
                {
                    blnPaired = true;
                    break;
                }
            }

            if (blnPaired && (WireMapOptions != Utilities.WiremapOptions.All))
            {
                Bitmap bmp = wmh.drawWiremap(PinDetails, 0, WireMapOptions);
                if (bmp == null)
                    return null;
                else
                    return ImageHelper.ImageToByte(bmp);
            }
            else
                return null;
        }

        public static DataTable AddSignaltekWireMap(LRSProject Project, DataTable DataTable, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            // Uses STWiremapHelper and S_Wiremap rows. As in AddLantekWireMap, any failure or the
            // All option returns the input table. The TEST_DATA passed to GetPinDetails is never
            // given a header here.
            if (DataTable == null)
                return DataTable;
            if (DataTable.Rows.Count == 0)
                return DataTable;
            DataTable WiremapTable = GetWiremapDataTable();
            TEST_DATA t = new TEST_DATA();
            WiremapTable.BeginInit();
            foreach (DataRow ParentRow in DataTable.Rows)
            {
                DataTable wiremapDT = Project.GetDataTable(S_SQLQueryWiremapImage.Replace("@TestIDs", ParentRow["TestID"].ToString()));
                if (wiremapDT == null)
                    return DataTable;
                if (wiremapDT.Rows.Count == 0)
                    return DataTable;
                STWiremapHelper wmh = new STWiremapHelper();
                string[] PinDetails;
                PinDetails = wmh.GetPinDetails(t, wiremapDT.Rows[0]);

                DataRow wmdr = WiremapTable.NewRow();
                wmdr["TestID"] = ParentRow["ID"];
                wmdr["PinDetails"] = string.Join("|", PinDetails);


                if (PinDetails == null)
                    return DataTable;

                if (WireMapOptions == Utilities.WiremapOptions.All)
                {
                    return DataTable;
                }
                else
                {
                    Bitmap bmp = wmh.drawSTWiremap(PinDetails, 0, WireMapOptions);
                    if (bmp == null)
                        return DataTable;

                    wmdr["Wiremap"] = ImageHelper.ImageToByte(bmp);
                    WiremapTable.Rows.Add(wmdr);

                }
            }
            WiremapTable.EndInit();
            return WiremapTable;
        }
        public static byte[] GetSignaltekWireMapImage(LRSProject Project, DataRow ParentDataRow, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            // Image-only form of AddSignaltekWireMap for one Test row. Returns null when there is
            // no S_Wiremap row, no pin details, or the All option.
            TEST_DATA t = new TEST_DATA();
            DataTable wiremapDT = Project.GetDataTable(S_SQLQueryWiremapImage.Replace("@TestIDs", ParentDataRow["TestID"].ToString()));
            if (wiremapDT == null)
                return null;
            if (wiremapDT.Rows.Count == 0)
                return null;
            STWiremapHelper wmh = new STWiremapHelper();
            string[] PinDetails;
            PinDetails = wmh.GetPinDetails(t, wiremapDT.Rows[0]);
            if (PinDetails == null)
                return null;

            if (WireMapOptions != Utilities.WiremapOptions.All)
            {
                Bitmap bmp = wmh.drawSTWiremap(PinDetails, 0, WireMapOptions);
                if (bmp == null)
                    return null;
                else
                    return ImageHelper.ImageToByte(bmp);
            }
            else
                return null;
        }
        public static double GetWiremapLength(LRSProject Project, int TestID, UnitType UnitType)
        {
            DataTable dt = Project.GetDataTable(SQLQueryGetWiremapLength.Replace(TestReplaceString, TestID.ToString()));
            if (dt == null)
                return 0;
            if (dt.Rows.Count == 0)
                return 0;
            double val = Convert.ToDouble(dt.Rows[0]["RefLength"]) / 10.0 * (UnitType == UnitType.Meters ? 1 : 3.2808f);
            return val;
        }
        #endregion

        public static DataTable CreateJobSummaryTable(LRSProject Project, int JobID, UnitType UnitType, string TestIDCSV)
        {
            // Builds a three-row job summary (Twisted Pair, Coax/Twinax, Fiber) with Pass, Fail,
            // Total and TotalLength, optionally limited to TestIDCSV, while a DevExpress wait form
            // is shown. The IDs are handled in chunks of 4000 through the Split extension, each
            // chunk making its own table, and the tables are summed at the end. Any exception
            // returns null, and the wait form is always closed in finally.
            try
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm((System.Windows.Forms.Form)null, typeof(WaitForm1), true, true, false, DevExpress.XtraSplashScreen.ParentFormState.Locked);
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Calculating summary");
                DataTable MasterTable = null;
                List<DataTable> TablesList = new List<DataTable>();
                var a = TestIDCSV.Split(',').Split(4000);
                List<IEnumerable<string>> TestIDSList = new List<IEnumerable<string>>();
                TestIDSList = a.ToList<IEnumerable<string>>();
                foreach (IEnumerable<string> TestIDS in TestIDSList)
                {
                    MasterTable = GetJobSummaryDataTable();

                    TestIDCSV = string.Join(",", TestIDS);

                    #region For TP, Coax ad Fiber
                    string[] TableType = { "Twisted Pair", "Coax/Twinax", "Fiber" };
                    string SQLGetRelevantCriteria = "Select Count(*) As CriteriaCount from Test Where ParentID= ";
                    // An empty TestIDCSV splits into one empty ID, so AddToCriteria stays empty
                    // and the counts cover every test of the job. Otherwise it is " AND ID in
                    // (...)", which later queries turn into Test.ID or b.ID with Replace.
                    string AddToCriteria = TestIDCSV == "" ? "" : " AND ID in (" + TestIDCSV + ")";
                    string[] TestTypeNames = { "TestType like '%Twisted Pair%'", "TestType like '%Coax%' or TestType like '%Twin%'", "TestType like '%Fiber%'" };
                    int CableTypeCounter = 0;
                    foreach (string testTypeName in TestTypeNames)
                    {
                        DataRow dr = MasterTable.NewRow();
                        dr["CableID"] = CableTypeCounter + 1;
                        // Total counts the job's tests of this cable type and Fail counts those
                        // with TestFail = 1. Pass is Total minus Fail, so any TestFail value other
                        // than 1 counts as Pass.
                        DataTable dt = Project.GetDataTable(SQLGetRelevantCriteria + JobID.ToString() + AddToCriteria + "  And " + testTypeName);
                        dr["TestType"] = GetTranslatedPairDataTestTypeName(TableType[CableTypeCounter]);
                        dr["Total"] = dt.Rows[0]["CriteriaCount"].ToString();
                        dt = Project.GetDataTable(SQLGetRelevantCriteria + JobID.ToString() + AddToCriteria + " And TestFail=1 And " + testTypeName);
                        dr["Fail"] = dt.Rows[0]["CriteriaCount"].ToString();
                        dr["Pass"] = Convert.ToInt32(dr["Total"]) - Convert.ToInt32(dr["Fail"]);
                        MasterTable.Rows.Add(dr);
                        CableTypeCounter++;
                    }
                    #endregion

                    // The tester of the first test of the job decides how length is computed. A
                    // job with no tests throws here, and the method returns null.
                    DataTable TestTable = Project.GetDataTable("Select ID, Tester from Test Where ParentID=" + JobID);
                    string tester_b = TestTable.Rows[0][1].ToString();
                    // With no ID list, IsLanTEKI jobs get every test ID of the job, because their
                    // length is summed test by test below.
                    if (TestIDCSV == "" && IsLanTEKI(tester_b))
                    {
                        foreach (DataRow dr in TestTable.Rows)
                            TestIDCSV = TestIDCSV + (TestIDCSV == "" ? "" : ",") + dr[0].ToString();
                    }
                    #region For others
                    if (!IsLanTEKI(tester_b))
                    {
                        // Other jobs sum Wiremap.RefLength / 10.0 over twisted pair tests, times
                        // 3.2808 for feet, and use only the first grouped row.
                        DataTable dt = Project.GetDataTable(@"Select Test.TestType, Convert(decimal(10,2),Sum((Wiremap.RefLength/10.0)) " + (UnitType == UnitType.Feet ? "* 3.2808" : "") +
                                                  ") TotalLength from Wiremap Inner Join Test on Wiremap.ParentID=Test.ID And Test.TestType like'%Twisted Pair%'" +
                                                  "And Test.ParentID=" + JobID + AddToCriteria.Replace("ID", "Test.ID") + " Group By Test.TestType");
                        if (dt.Rows.Count > 0)
                        {
                            MasterTable.Rows[0]["TotalLength"] = Math.Round(decimal.Parse(dt.Rows[0]["TotalLength"].ToString()), 2);
                        }
                    }
                    else
                    {
                        // Calculate TP length using Length sqq query
                        DataSourceHelper dsHelper = new DataSourceHelper(Project);
                        // IsLanTEKI jobs add up lengths test by test. TDR tests use GetTDRLength,
                        // converted to feet when UnitType is 0. Other tests use the number before
                        // the first space in column 6 of the Summary 1 Length row from
                        // GetLantekTable, and each such call overwrites the static PairsTable.
                        Decimal TotalLength = 0;
                        foreach (string s in TestIDCSV.Split(",".ToCharArray()))
                        {
                            int LocalTestID = Convert.ToInt32(s);
                            decimal tcLength = 0;
                            if (dsHelper._project.IsTDR(LocalTestID))
                            {
                                TotalLength = TotalLength + ((int)UnitType == 0 ? MathHelper.Length.MetersToFeet(dsHelper.GetTDRLength(LocalTestID)) : dsHelper.GetTDRLength(LocalTestID));
                            }
                            else
                            {
                                DataTable tp = dsHelper.GetLantekTable(LocalTestID, 0, UnitType, Utilities.WiremapOptions.STD, ChartType.Standard, "Twisted Pair", "LANTEK");
                                string tmpLength = "";
                                try
                                {
                                    tmpLength = tp.Select("TestType='Length'")[0][6].ToString();
                                }
                                catch { }
                                if (tmpLength != "")
                                    tcLength = Convert.ToDecimal(tmpLength.Split(" ".ToCharArray()).GetValue(0), CultureInfo.InvariantCulture);
                                TotalLength = TotalLength + tcLength;
                            }
                        }
                        MasterTable.Rows[0]["TotalLength"] = TotalLength;
                    }

                    // Coax length sums Value3 / 10.0 from the Length rows of coax and twinax
                    // tests, times 3.2808 for feet. Only the first grouped row goes into row 1.
                    DataTable coaxDataTable = Project.GetDataTable(@" Select  Convert(decimal(10,2),Sum((Value3/10.0)) " + (UnitType == UnitType.Feet ? "* 3.2808" : "") +
                                                  ") As TotalLength   From Length Inner Join Test  on  Length.ParentID=Test.ID  And (Test.TestType like'%Coax%' OR Test.TestType like'%Twin%')  And Test.ParentID=" +
                                                  JobID + AddToCriteria.Replace("ID", "Test.ID") + " Group By Test.TestType");
                    if (coaxDataTable.Rows.Count > 0)
                    {
                        MasterTable.Rows[1]["TotalLength"] = Math.Round(decimal.Parse(coaxDataTable.Rows[0]["TotalLength"].ToString()), 2);
                    }
                    #endregion

                    #region Fiber Length
                    try
                    {

                        // For each fiber test, fiber length takes Length_NE1 / 10.0 (times 3.2808
                        // for feet) from its Fiber row with the highest ID. Values of 2 or less
                        // are left out, so 1.5, 120.0 and 80.5 total 200.5.
                        DataTable fiberDataTable = Project.GetDataTable(@"Select Convert(decimal(10,2), (a.Length_NE1/10.0) " + (UnitType == UnitType.Feet ? "* 3.2808" : "") +
                                              ") TotalLength  from Fiber a Inner Join Test b on a.ParentID=b.ID And b.TestType Like '%Fiber%' And b.ParentID=" + JobID + AddToCriteria.Replace("ID", "b.ID") +
                            " And a.ID in (Select max(c.ID) from Fiber c where c.ParentID=b.ID group by c.ParentID )");
                        if (fiberDataTable.Rows.Count > 0)
                        {
                            try
                            {
                                decimal totalFiberLength = 0.0m;
                                decimal length;
                                foreach (DataRow row in fiberDataTable.Rows)
                                {
                                    length = Convert.ToDecimal(row["TotalLength"]);
                                    if (length > 2)
                                        totalFiberLength += length;
                                }

                                string strformated = totalFiberLength.ToString();

                                MasterTable.Rows[2]["TotalLength"] =
                                    Math.Round(Convert.ToDecimal(strformated == "" ? "0" : strformated), 2);
                            }
                            catch (Exception)
                            {
                                Console.WriteLine("Caught");
                            }

                        }
                    }
                    catch
                    {
                        // A failure in the fiber step stores 0 as text, which the decimal column
                        // converts. The finally block adds the chunk table either way.
                        MasterTable.Rows[2]["TotalLength"] = 0.ToString();
                    }
                    finally
                    {
                        TablesList.Add(MasterTable);
                    }
                    #endregion
                }
                #region Return
                // Chunk tables are merged by position. The first is copied, and later ones add
                // columns 2 to 5 (Pass, Fail, Total, TotalLength) row by row, with DBNull counted
                // as 0. So twisted pair Pass 10 and 5 from two chunks gives 15. This relies on
                // every chunk table having the same three rows in the same order.
                MasterTable = GetJobSummaryDataTable();
                foreach (DataTable dt in TablesList)
                {
                    if (MasterTable.Rows.Count == 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            DataRow ndr = MasterTable.NewRow();
                            ndr.ItemArray = dr.ItemArray;
                            MasterTable.Rows.Add(ndr);
                        }
                    }
                    else
                    {
                        int rel = 0;
                        foreach (DataRow dr in dt.Rows)
                        {
                            MasterTable.Rows[rel][2] = (Convert.IsDBNull(MasterTable.Rows[rel][2]) ? 0m : Convert.ToDecimal(MasterTable.Rows[rel][2]))
                                + (Convert.IsDBNull(dr[2]) ? 0m : Convert.ToDecimal(dr[2]));
                            MasterTable.Rows[rel][3] = (Convert.IsDBNull(MasterTable.Rows[rel][3]) ? 0m : Convert.ToDecimal(MasterTable.Rows[rel][3]))
                                + (Convert.IsDBNull(dr[3]) ? 0m : Convert.ToDecimal(dr[3]));
                            MasterTable.Rows[rel][4] = (Convert.IsDBNull(MasterTable.Rows[rel][4]) ? 0m : Convert.ToDecimal(MasterTable.Rows[rel][4]))
                                + (Convert.IsDBNull(dr[4]) ? 0m : Convert.ToDecimal(dr[4]));
                            MasterTable.Rows[rel][5] = (Convert.IsDBNull(MasterTable.Rows[rel][5]) ? 0m : Convert.ToDecimal(MasterTable.Rows[rel][5]))
                                + (Convert.IsDBNull(dr[5]) ? 0m : Convert.ToDecimal(dr[5]));
                            rel++;
                        }
                    }
                }

                #endregion
                return MasterTable;
            }
            catch
            {
                return null;
            }
            finally
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }
        }

        public decimal GetTDRLength(int testId)
        {
            return _project.GetTDRLen(testId);
        }

        private static string GetWireMapColumnNameByEnum(Utilities.WiremapOptions WO)
        {
            // Gives the column names that the private AddSignaltekWireMap fills for each option.
            // Any other option maps to "All".
            if (WO == Utilities.WiremapOptions.STD)
                return "Standard";
            if (WO == Utilities.WiremapOptions.A568)
                return "568A";
            if (WO == Utilities.WiremapOptions.B568)
                return "568B";
            if (WO == Utilities.WiremapOptions.TERA)
                return "TERA";
            return "All";
        }

        #region Private
        private DataTable AddSignaltekWireMap(DataTable DataTable)
        {
            // Expects a PinDetails column joined with '|' and byte columns Standard, 568A, 568B
            // and TERA. Only Rows[0] is drawn, once per option. If the standard drawing is null,
            // the table is returned without images.
            if (DataTable == null)
                return DataTable;
            if (DataTable.Rows.Count == 0)
                return DataTable;
            DataRow dr = DataTable.Rows[0];
            STWiremapHelper wmh = new STWiremapHelper();
            string strPinDetails = dr["PinDetails"].ToString();
            if (strPinDetails == null)
                return DataTable;
            string[] PinDetails = strPinDetails.Split("|".ToCharArray());
            Bitmap bmp = wmh.drawSTWiremap(PinDetails, 0, Utilities.WiremapOptions.STD);
            if (bmp == null)
                return DataTable;
            Bitmap bmp568A = wmh.drawSTWiremap(PinDetails, 0, Utilities.WiremapOptions.A568);
            Bitmap bmp568B = wmh.drawSTWiremap(PinDetails, 0, Utilities.WiremapOptions.B568);
            Bitmap bmpTERA = wmh.drawSTWiremap(PinDetails, 0, Utilities.WiremapOptions.TERA);
            DataTable.BeginInit();
            dr.BeginEdit();
            dr["Standard"] = ImageHelper.ImageToByte(bmp);
            dr["568A"] = ImageHelper.ImageToByte(bmp568A);
            dr["568B"] = ImageHelper.ImageToByte(bmp568B);
            dr["TERA"] = ImageHelper.ImageToByte(bmpTERA);
            dr.EndEdit();
            DataTable.EndInit();
            return DataTable;
        }
        private DataTable AddSignaltekPerformanceChart(DataTable MasterTable)
        {
            // Adds a Chart column and draws a bar chart of Transmit, Receive and Errors for each
            // row through ChartHelper.GetBarChartImage. All three values must convert to decimal.
            DataTable ChartTable = GetSignalTekChartDataTable();
            MasterTable.Columns.Add("Chart", typeof(byte[]));
            string legend = "Packets";
            decimal[] dtvalues = new decimal[3];
            string[] dtnames = new string[3];
            int rel = 0;
            foreach (DataRow dr in MasterTable.Rows)
            {
                dtvalues[0] = Convert.ToDecimal(dr["Transmit"]);
                dtvalues[1] = Convert.ToDecimal(dr["Receive"]);
                dtvalues[2] = Convert.ToDecimal(dr["Errors"]);
                dtnames[0] = "Transmit";
                dtnames[1] = "Receive";
                dtnames[2] = "Errors";
                dr["Chart"] = ChartHelper.GetBarChartImage(legend, dtvalues, dtnames);
                rel++;
            }
            return MasterTable;
        }

        private static DataTable AddPassFailImage(DataTable DataTable, string ResultFieldName = "Result", string ImageFieldName = "ResultIcon")
        {
            // Adds a byte[] column, which must not already exist. Each row gets the image that
            // GetPassFailImageIndex picks from the text in ResultFieldName. Null tables pass
            // through.
            if (DataTable == null)
                return DataTable;
            DataTable.Columns.Add(new DataColumn(ImageFieldName, typeof(byte[])));
            string Result;
            foreach (DataRow dr in DataTable.Rows)
            {
                Result = dr[ResultFieldName].ToString();
                dr[ImageFieldName] = ImageHelper.ImageToByte(ImageHelper.ImageCollectionPassFail.Images[GetPassFailImageIndex(Result)]);
            }
            return DataTable;
        }
        public DataTable GetSubTestsResults(int TestID, string Filter = "")
        {
            DataTable dt = null;
            try
            {
                // Same per-sub-test merge as SQLQueryLantekPassFail, for a single test, and Filter
                // is an optional DataTable.Select expression. On any exception it returns whatever
                // dt held. So a filter matching no rows, which makes CopyToDataTable throw,
                // returns the unfiltered table.
                dt = _project.GetDataTable(@"Select TestID, TestType,
                Case
                WHEN NEResult='Fail' OR FEResult='Fail' THEN 'Fail'
                WHEN NEResult='*Fail' OR FEResult='*Fail' THEN '*Fail'
                WHEN NEResult='*Pass' OR FEResult='*Pass' THEN '*Pass'
                WHEN NEResult='NA' OR FEResult='NA' THEN 'NA'
                ELSE 'Pass' END As Result  FROM (

                Select ParentID as TestID, 'NEXT' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from [NEXT] where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'Return Loss' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from RtnLoss where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'Insertion Loss' As TestType, CASE
                WHEN Pass=0 AND Marginal=0 THEN 'Pass'
                WHEN Pass=0 AND Marginal<>0 THEN '*Pass'
                WHEN Pass & Marginal=Pass THEN '*Fail'
                ELSE 'Fail' END AS NEResult,'' As FEResult
                from Attenuation where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'ACR-N' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from ACRN where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'ACR-F' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from ACRF where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'PS NEXT' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from PSNEXT where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'PS ACR-N' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from PSACRN where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'PS ACR-F' As TestType, CASE
                WHEN Pass_NE=0 AND Marginal_NE=0 THEN 'Pass'
                WHEN Pass_NE=0 AND Marginal_NE<>0 THEN '*Pass'
                WHEN Pass_NE & Marginal_NE=Pass_NE THEN '*Fail'
                ELSE 'Fail' END AS NEResult,
                Case
                WHEN Pass_FE=0 AND Marginal_FE=0 THEN 'Pass'
                WHEN Pass_FE=0 AND Marginal_FE<>0 THEN '*Pass'
                WHEN Pass_FE & Marginal_FE=Pass_FE THEN '*Fail'
                ELSE 'Fail' END AS FEResult
                from PSACRF where Parentid in (@TestIDs)
                Union All
                Select  ParentID as TestID, 'Wiremap' As TestType, CASE 
                WHEN Pass=0 Then 
                'Pass' ELSE 'Fail' End As NEResult, '' AS FEResult  from Wiremap
                        where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'TD NEXT' As TestType, 'NA' AS NEResult,
                'NA'  AS FEResult
                from [NEXT] where Parentid in (@TestIDs)
                Union All
                Select ParentID as TestID, 'TD Return Loss' As TestType, 'NA' AS NEResult,
                'NA'  AS FEResult
                from RtnLoss where Parentid in (@TestIDs)) As A ".Replace("@TestIDs", TestID.ToString()));

                if (Filter != "")
                    dt = dt.Select(Filter).CopyToDataTable();
                return dt;
            }
            catch
            {
                return dt;
            }

        }
        public static int GetPassFailImageIndex(string Result, bool IsBig = false)
        {
            // Big images 5 and 6 exist only for Pass and Fail. Otherwise Pass gives 0, Fail 1,
            // *Pass 2, *Fail 3, and anything else, including NA and "", gives 4. The short forms
            // Pa, Fa, *P and *F also match, so "*F" gives 3.
            if (IsBig && (Result == "Pass" || Result == "Pa"))
                return 5;
            if (IsBig && (Result == "Fail" || Result == "Fa"))
                return 6;
            if (Result == "Pass" || Result == "Pa")
                return 0;
            else if (Result == "Fail" || Result == "Fa")
                return 1;
            else if (Result == "*Pass" || Result == "*P")
                return 2;
            else if (Result == "*Fail" || Result == "*F")
                return 3;
            else
                return 4;
        }
        public static Image GetPassFailImageBig(string Result)
        {
            // Pass and Fail use the large resource images. Every other result falls back to the
            // small collection image.
            if (Result == "Pass" || Result == "Pa")
                return LANTATOR.Properties.Resources.PASSBIG;
            else if (Result == "Fail" || Result == "Fa")
                return LANTATOR.Properties.Resources.FAILBIG;
            return ImageHelper.ImageCollectionPassFail.Images[GetPassFailImageIndex(Result)];
        }
        public static Image GetPassFailImageSmall(string Result)
        {
            return ImageHelper.ImageCollectionPassFail.Images[GetPassFailImageIndex(Result)];
        }

        public static string AssignRelationName(string JobType, int RelationIndex, string TestType = "Twisted Pair", bool InEnglish = false)
        {
            // Only IsSignalTek jobs honour InEnglish. All other jobs always get the English Lantek
            // names, e.g. index 6 of a twisted pair test gives "Insertion Loss".
            if (IsSignalTek(JobType))
                if (InEnglish)
                    return GetRelationNameSignaltekEnglish(RelationIndex);
                else
                    return GetRelationNameSignaltek(RelationIndex);
            else
                return GetRelationNameLantekEnglish(RelationIndex, TestType);
        }
        /// <summary>
        /// Returns the translated name of a pair data test type or cable type
        /// </summary>
        /// <param name="TestType"></param>
        /// <returns></returns>
        public static string GetTranslatedPairDataTestTypeName(string TestType)
        {
            // Covers pair-data tests, the GetSignaltekTable test names and the three cable types
            // used by CreateJobSummaryTable. NVP stays as it is, and any unknown name gives "".
            if (TestType == "Length")
                return Utilities.TS.Length;
            else if (TestType == "Propagation Delay")
                return Utilities.TS.PropagationDelay;
            else if (TestType == "Delay Skew")
                return Utilities.TS.DelaySkew;
            else if (TestType == "DC Resistance")
                return Utilities.TS.DCResistance;
            else if (TestType == "Headroom")
                return Utilities.TS.Headroom;
            else if (TestType == "NVP")
                return "NVP";
            else if (TestType == "Capacitance")
                return Utilities.TS.Capacitance;
            else if (TestType == "Impedance")
                return Utilities.TS.Impedance;
            else if (TestType == "Wiremap")
                return Utilities.TS.Wiremap;
            else if (TestType == "Link")
                return Utilities.TS.sLink;
            else if (TestType == "Cable")
                return Utilities.TS.sCable;
            else if (TestType == "VOIP")
                return Utilities.TS.sVOIP;
            else if (TestType == "Web")
                return Utilities.TS.sWeb;
            else if (TestType == "Video")
                return Utilities.TS.sVideo;
            else if (TestType == "Link Establishment Test")
                return Utilities.TS.sLINKEstablishmentTest;
            else if (TestType == "Twisted Pair")
                return Utilities.TS.sTWISTEDPAIR;
            else if (TestType == "Fiber")
                return Utilities.TS.Fiber;
            else if (TestType == "Coax/Twinax")
                return Utilities.TS.sCoaxTwinax;

            else return "";
        }

        /// <summary>
        /// Each position equals the relation index for twisted pair and coax, in the same order as
        /// GetRelationNameLantekEnglish and the switch in GetLantekTable.
        /// </summary>
        public static string[] RelationNamesLantekTPOriginal = new string[]{
                        "Summary 1", 
                        "Summary 2", 
                        "Wiremap", 
                        "Pair Data", 
                        "NEXT", 
                        "Return Loss", 
                        "Insertion Loss", 
                        "ACR-N", 
                        "ACR-F", 
                        "PS NEXT", 
                        "PS ACR-N", 
                        "PS ACR-F",
                        "TD NEXT",
                        "TD Return Loss"};

        private static string GetRelationNameLantek(int RelationIndex, string TestType = "Twisted Pair")
        {
            // Indexes past the array give "Nothing". Fiber and TDR names come from Utilities.TS,
            // and TDR that is not twisted pair gives the fiber name.
            if (IsTwistedCoax(TestType))
            {
                if (RelationIndex < RelationNamesLantekTPOriginal.Count())
                    return RelationNamesLantekTPOriginal[RelationIndex];
                else
                    return "Nothing";
            }
            else if (IsFiber(TestType))
            {
                if (RelationIndex == 0)
                    return Utilities.TS.Attenuation;
                else if (RelationIndex == 1)
                    return Utilities.TS.Length;
                return "Nothing";
            }
            else if (IsTDR(TestType))
            {
                if (IsTDRTP(TestType))
                    return Utilities.TS.TDR;
                return Utilities.TS.Fiber;
            }
            else
                return "Nothing";
        }
        private static string GetRelationNameLantekEnglish(int RelationIndex, string TestType = "Twisted Pair")
        {
            // English names keyed by relation index. GetDataSet uses them as table names, and
            // SetTDTestType and CreateExtendedSubTestSummary compare against them.
            if (IsTwistedCoax(TestType))
            {
                if (RelationIndex == 0)
                    return "Summary 1";
                else if (RelationIndex == 1)
                    return "Summary 2";
                else if (RelationIndex == 2)
                    return "Wiremap";
                else if (RelationIndex == 3)
                    return "Pair Data";
                else if (RelationIndex == 4)
                    return "NEXT";
                else if (RelationIndex == 5)
                    return "Return Loss";
                else if (RelationIndex == 6)
                    return "Insertion Loss";
                else if (RelationIndex == 7)
                    return "ACR-N";
                else if (RelationIndex == 8)
                    return "ACR-F";
                else if (RelationIndex == 9)
                    return "PS NEXT";
                else if (RelationIndex == 10)
                    return "PS ACR-N";
                else if (RelationIndex == 11)
                    return "PS ACR-F";
                else if (RelationIndex == 12)
                    return "TD NEXT";
                else if (RelationIndex == 13)
                    return "TD Return Loss";
                else
                    return "Nothing";
            }
            else if (IsFiber(TestType))
            {
                if (RelationIndex == 0)
                    return "Fiber Insertion Loss";
                else if (RelationIndex == 1)
                    return "Length";
                return "Nothing";
            }
            else if (IsTDR(TestType))
            {
                if (IsTDRTP(TestType))
                    return "TDR";
                return "Fiber";
            }
            else
                return "Nothing";
        }
        public static string GetTranslatedTestTypeName(string TestTypeName)
        {
            // Maps English section and sub-test names to Utilities.TS strings. An unknown name
            // gives "Nothing", whereas GetTranslatedPairDataTestTypeName gives "".
            if (TestTypeName == "Summary")
                return Utilities.TS.sSummary;
            else if (TestTypeName == "Summary 1")
                return Utilities.TS.sSummary + " 1";
            else if (TestTypeName == "Summary 2")
                return Utilities.TS.sSummary2;
            else if (TestTypeName == "Wiremap")
                return Utilities.TS.Wiremap;
            else if (TestTypeName == "Pair Data")
                return Utilities.TS.PairData;
            else if (TestTypeName == "NEXT")
                return Utilities.TS.NEXT;
            else if (TestTypeName == "Return Loss")
                return Utilities.TS.ReturnLoss;
            else if (TestTypeName == "Insertion Loss")
                return Utilities.TS.Attenuation;
            else if (TestTypeName == "ACR-N")
                return Utilities.TS.ACRN;
            else if (TestTypeName == "ACR-F")
                return Utilities.TS.ACRF;
            else if (TestTypeName == "PS NEXT")
                return Utilities.TS.PSNEXT;
            else if (TestTypeName == "PS ACR-N")
                return Utilities.TS.PSACRN;
            else if (TestTypeName == "PS ACR-F")
                return Utilities.TS.PSACRF;
            else if (TestTypeName == "Link")
                return Utilities.TS.sLink;
            else if (TestTypeName == "Performance")
                return Utilities.TS.sPerformance;
            else if (TestTypeName == "TD NEXT")
                return Utilities.TS.TDNEXT;
            else if (TestTypeName == "TD Return Loss")
                return Utilities.TS.TDReturnLoss;
            else return "Nothing";
        }
        private static string GetRelationNameSignaltek(int RelationIndex)
        {
            // Utilities.TS section names in the same order as GetSignaltekTable's indexes.
            if (RelationIndex == 0)
                return Utilities.TS.sSummary;
            else if (RelationIndex == 1)
                return Utilities.TS.Wiremap;
            else if (RelationIndex == 2)
                return Utilities.TS.sLink;
            else if (RelationIndex == 3)
                return Utilities.TS.sPerformance;
            return "Nothing";
        }
        private static string GetRelationNameSignaltekEnglish(int RelationIndex)
        {
            if (RelationIndex == 0)
                return "Summary";
            else if (RelationIndex == 1)
                return "Wiremap";
            else if (RelationIndex == 2)
                return "Link";
            else if (RelationIndex == 3)
                return "Performance";
            return "Nothing";
        }


        public static string GetTranslatedResult(string Result)
        {
            // NA and any other text give "".
            if (Result == "Pass")
                return Utilities.TS.sPass;
            else if (Result == "*Pass")
                return Utilities.TS.sMarginalPass;
            else if (Result == "*Fail")
                return Utilities.TS.sMarginalFail;
            else if (Result == "Fail")
                return Utilities.TS.Fail;
            else
                return "";
        }

        public static int GetRelationCount(string JobType, string TestType = "Twisted Pair")
        {
            // The checks run in order, so a fiber type returns 2 even on an IsLanTEKIII job, and
            // TDR returns 1. Twisted pair gets 14 on IsLanTEKIII jobs, adding TD NEXT and TD
            // Return Loss, and 12 otherwise.
            if (IsSignalTek(JobType))
                return 4;
            else
            {
                if (IsFiber(TestType))
                    return 2;
                else if (IsTDR(TestType))
                    return 1;
                else if (IsLanTEKIII(JobType))
                    return 14;
                else
                    return 12;
            } 
        }

        public static DataTable CreateSubTestsAndPairsDataTable(string testerType, bool adapterIdUpdate = false, int adapterId = -1)
        {


            // Lists every sub-test and pair as a row, with PairID auto-incremented from 0 in list
            // order. Each list string is the sub-test name followed by '|' separated pairs. All
            // ten lists with six-pair ACR-N give 54 rows. The eight-list form gives 44, or 42 when
            // IsLanTEKI makes ACR-N four single pairs. With adapterIdUpdate and adapterId 7006,
            // the lists use the 1,2 / 4,5 / 3,6 / 7,8 order.
            DataTable ReturnTable = GetSubTestsAndPairsDataTable();
            string NEXT = "NEXT|7,8-3,6|7,8-5,4|7,8-1,2|3,6-5,4|3,6-1,2|5,4-1,2";
            string ReturnLoss = "Return Loss|7,8|3,6|5,4|1,2";
            string InsertionLoss = "Insertion Loss|7,8|3,6|5,4|1,2";

            string ACRN = "";
            if (IsLanTEKI(testerType))
                ACRN = "ACR-N|7,8|3,6|5,4|1,2";
            else
                ACRN = "ACR-N|7,8-3,6|7,8-5,4|7,8-1,2|3,6-5,4|3,6-1,2|5,4-1,2";
            string ACRF = "ACR-F|7,8-3,6|7,8-5,4|7,8-1,2|3,6-7,8|3,6-5,4|3,6-1,2|5,4-7,8|5,4-3,6|5,4-1,2|1,2-7,8|1,2-3,6|1,2-5,4";
            string PSNEXT = "PS NEXT|7,8|3,6|5,4|1,2";
            string PSACRN = "PS ACR-N|7,8|3,6|5,4|1,2";
            string PSACRF = "PS ACR-F|7,8|3,6|5,4|1,2";
            string TDNEXT = "TD NEXT|7,8-3,6|7,8-5,4|7,8-1,2|3,6-5,4|3,6-1,2|5,4-1,2";
            string TDReturnLoss = "TD Return Loss|7,8|3,6|5,4|1,2";

            if (adapterIdUpdate)
            {
                int id = adapterId;
                if (id == 7006)
                {
                    NEXT = "NEXT|1,2-4,5|1,2-3,6|1,2-7,8|3,6-4,5|3,6-7,8|7,8-4,5";
                    ReturnLoss = "Return Loss|1,2|4,5|3,6|7,8";
                    InsertionLoss = "Insertion Loss|1,2|4,5|3,6|7,8";
                    if (IsLanTEKI(testerType))
                        ACRN = "ACR-N|1,2|4,5|3,6|7,8";
                    else
                        ACRN = "ACR-N|1,2-4,5|1,2-3,6|1,2-7,8|4,5-3,6|4,5-7,8|3,6-7,8";
                    ACRF = "ACR-F|1,2-4,5|1,2-3,6|1,2-7,8|4,5-1,2|4,5-3,6|4,5-7,8|3,6-1,2|3,6-4,5|3,6-7,8|7,8-1,2|7,8-4,5|7,8-3,6";
                    PSNEXT = "PS NEXT|1,2|4,5|3,6|7,8";
                    PSACRN = "PS ACR-N|1,2|4,5|3,6|7,8";
                    PSACRF = "PS ACR-F|1,2|4,5|3,6|7,8";
                    TDNEXT = "TD NEXT|1,2-4,5|1,2-3,6|1,2-7,8|4,5-3,6|4,5-7,8|3,6-7,8";
                    TDReturnLoss = "TD Return Loss|1,2|4,5|3,6|7,8";
                }
            }

            List<string> relList = new List<string>();
            if (IsLanTEKIII(testerType))
                relList = StringHelper.GetList(NEXT, ReturnLoss, InsertionLoss, ACRN, ACRF, PSNEXT, PSACRN, PSACRF, TDNEXT, TDReturnLoss);
            else
                relList = StringHelper.GetList(NEXT, ReturnLoss, InsertionLoss, ACRN, ACRF, PSNEXT, PSACRN, PSACRF);

            foreach (string s in relList)
            {
                int rel = 0;
                string subTestName = "";
                foreach (string pair in s.Split("|".ToCharArray()))
                {
                    if (rel == 0)
                    {
                        subTestName = pair;
                    }
                    else
                    {
                        DataRow dr = ReturnTable.NewRow();
                        dr["SubTestName"] = subTestName;
                        dr["PairName"] = pair;
                        dr["SubTestTranslatedName"] = GetTranslatedTestTypeName(subTestName);
                        ReturnTable.Rows.Add(dr);
                    }
                    rel++;
                }
            }
            return ReturnTable;
        }

        public static Image GetLogo(LRSProject Project)
        {
            // Returns null when the logo query fails, returns no row, or holds NULL. Otherwise the
            // stored bytes become an Image.
            DataTable dt = GetProjectLogoDataTable(Project);
            if (dt == null)
                return null;
            if (dt.Rows.Count == 0)
                return null;
            if (Convert.IsDBNull(dt.Rows[0]["Logo"]))
                return null;
            return ImageHelper.ByteArrayToImage((byte[])dt.Rows[0]["Logo"]);
        }

        #endregion

        #region DataTable schemas
        private DataTable GetSignalTekChartDataTable()
        {
            // Schema only: TestID plus one byte[] column per performance type name.
            return new DataTable()
            {
                Columns = { { "TestID", typeof(int) }, 
                { "Cable", typeof(byte[]) }, { "VOIP", typeof(byte[]) }, 
                { "Web", typeof(byte[]) }, { "Video", typeof(byte[]) } },
                TableName = "SignaltekCharts"
            };
        }
        private static DataTable GetSubTestsAndPairsDataTable()
        {
            // PairID is auto-incremented by the table, so rows added in
            // CreateSubTestsAndPairsDataTable get 0, 1, 2 and so on.
            DataTable ReturnTable = new DataTable();

            DataColumn aicColumn = new DataColumn();
            aicColumn.DataType = System.Type.GetType("System.Int32");
            aicColumn.AutoIncrement = true;
            aicColumn.ColumnName = "PairID";
            ReturnTable.Columns.Add(aicColumn);
            ReturnTable.Columns.Add("SubTestName", typeof(string));
            ReturnTable.Columns.Add("PairName", typeof(string));
            ReturnTable.Columns.Add("SubTestTranslatedName", typeof(string));
            ReturnTable.TableName = "SubTestsAndPairs";
            return ReturnTable;
        }
        public static DataTable GetWiremapDataTable()
        {
            // Column set filled by every wiremap builder here. Wiremap holds the image bytes, and
            // Length holds preformatted text.
            return new DataTable()
            {
                Columns = { { "TestID", typeof(int) }, 
                        { "PinDetails", typeof(string) }, 
                        { "Wiremap", typeof(byte[]) }, 
                        { "Faults", typeof(string) }, 
                        { "Length", typeof(string) } },
                TableName = "Wiremaps"
            };
        }
        public static DataTable GetJobSummaryDataTable()
        {
            // Column order matters: CreateJobSummaryTable sums columns 2 to 5 by index.
            return new DataTable()
            {
                Columns = { { "CableID", typeof(int) }, 
                        { "TestType", typeof(string) }, 
                        { "Pass", typeof(int) },
                        { "Fail", typeof(int) }, 
                        { "Total", typeof(int) }, 
                        { "TotalLength", typeof(decimal) } },
                TableName = "JobSummary"
            };
        }
        public static DataTable GetPairsWithRelevanceDataTable()
        {
            // Holds the four standard pairs in the fixed order 7,8, 3,6, 5,4, 1,2, with RelID 0 to
            // 3. RelPair and Validity stay empty until the overload fills them by position.
            DataTable dtPairs = new DataTable();
            dtPairs.Columns.Add("RelID", typeof(int));
            dtPairs.Columns.Add("Pair", typeof(string));
            dtPairs.Columns.Add("RelPair", typeof(string));
            dtPairs.Columns.Add("Validity", typeof(string));
            dtPairs.TableName = "PairsWithRelevance";

            string[] Pairs = new string[] { "7,8", "3,6", "5,4", "1,2" };
            for (int i = 0; i < 4; i++)
            {
                DataRow dr = dtPairs.NewRow();
                dr["RelID"] = i;
                dr["Pair"] = Pairs[i];
                dtPairs.Rows.Add(dr);
            }
            return dtPairs;
        }
        #endregion
        #region Extra Properties
        /// <summary>
        /// The last relevance table built by GetLantekTable for twisted pair or coax.
        /// </summary>
        public static DataTable PairsTable { get; set; }
        /// <summary>
        /// True after GetLantekTable took the twisted pair or coax branch, and false after any
        /// other Lantek or GetSignaltekTable build.
        /// </summary>
        public static bool ConsiderHidingTabs { get; set; }
        #endregion
        #region Type checks

        public static bool IsTwistedCoax(string TestType)
        {
            // Matches English or Utilities.TS names for twisted pair and coax, plus "Copper", but
            // never a TDR type.
            return (TestType.Contains("Twisted Pair") || TestType.Contains(Utilities.TS.sTWISTEDPAIR) || TestType.Contains("Coax") || TestType.Contains(Utilities.TS.sCoaxTwinax) || TestType.Contains("Copper")) && (!TestType.Contains("TDR") && !TestType.Contains(Utilities.TS.TDR));
        }
        public static bool IsFiber(string TestType)
        {
            // The only type check here that ignores case.
            TestType = TestType.ToUpper();
            return TestType.Contains("FIBER") || TestType.Contains(Utilities.TS.Fiber.ToUpper());
        }
        public static bool IsSignalTek(string JobType)
        {
            // Case-sensitive test for "Signal" in the job type.
            return JobType.Contains("Signal");
        }
        public static bool IsLanTEKI(string JobType)
        {
            // True unless the job type contains "Signal" or the two-numeral marker string. The
            // IsLanTEKIII marker contains that string, so those job types are excluded as well.
            return !JobType.Contains("Signal") && !JobType.Contains("LANTEK II");
        }

        internal static bool IsFiberTEKIIIAutoTest(string testType)
        {
            // Case-sensitive substring check. The autotest and power meter literals use different
            // capitalisation, so each matches only its own spelling.
            return testType.Contains("FIBERTEK III Autotest");
        }

        internal static bool IsFiberTEKIIIPowerMeter(string testType)
        {
            return testType.Contains("FiberTEK III Power Meter");
        }

        internal static bool IsFiberTEKIII(string testType)
        {
            return IsFiberTEKIIIAutoTest(testType)
                || IsFiberTEKIIIPowerMeter(testType);
        }

        public static bool IsLanTEKII(string JobType)
        {
            // True only for job types containing the marker that IsLanTEKI excludes, but not the
            // longer IsLanTEKIII marker and not "Signal".
            return !JobType.Contains("Signal") && !IsLanTEKI(JobType) && !JobType.Contains("LANTEK III");

        }
        public static bool IsLanTEKIII(string JobType)
        {
            // Also matches the short form "LT3".
            return JobType.Contains("LANTEK III") || JobType.Contains("LT3");
        }
        public static bool IsTDR(string TestType)
        {
            // Besides the two TDR names, a third marker string also counts as TDR.
            return TestType.Contains("TDR") || TestType.Contains(Utilities.TS.TDR) || TestType.Contains("TRACETEK");
        }


        public static bool IsTDRTP(string TestType)
        {
            // A TDR type that also names twisted pair, in English or the Utilities.TS form.
            return (TestType.Contains("TDR") ||
                   TestType.Contains(Utilities.TS.TDR)) &&
                   (TestType.Contains("Twisted Pair") ||
                   TestType.Contains(Utilities.TS.sTWISTEDPAIR));
        }

        #endregion

        #region Logo

        internal static DataTable GetProjectLogoDataTable(LRSProject Project)
        {
            // Any exception, such as a Project table without the Logo column, gives null.
            try
            {
                return Project.GetDataTable(SQLGetLogo);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Adds the image column that SQLGetLogo reads.
        /// </summary>
        public static string SQLEditProjectTableforLogo = "ALTER TABLE Project ADD Logo image";
        /// <summary>
        /// The logo is read from the Project row with ID 0.
        /// </summary>
        private static string SQLGetLogo = "Select Logo from Project Where ID=0";

        #endregion

        internal static int GetTDPoints(LRSProject _project, int TestID, UnitType UnitType, decimal NVP)
        {
            // Works in meters. It takes the wiremap length, or when that is 0 the shortest length
            // divided by 10, and returns 0 when that quotient is -1.
            // MathHelper.Length.MetersToTime turns the length into a point count for the NVP. Then
            // 20% is added unless that would exceed TDNEXT.TDPoints, so 100 becomes 120 if there
            // is room and stays 100 otherwise. Exceptions are logged and leave the count computed
            // so far.
            int Length = 0;
            double? cableLength = Convert.ToDouble(GetWiremapLength(_project, TestID, LANTATOR.UnitType.Meters));
            if (cableLength == null)
                return 0;

            if (cableLength == 0)
            {
                cableLength = Convert.ToDouble(_project.GetShortestLength(TestID) / 10.00);
                if (cableLength == -1)
                    return Length;
            }
            try
            {
                Length = Convert.ToInt32(MathHelper.Length.MetersToTime(cableLength, Convert.ToDecimal(NVP)));
                int Inc = Convert.ToInt32(Length * 0.2);
                Length = Length + Inc > TDNEXT.TDPoints ? Length : Length + Inc;
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetTDPoints->" + ex.Message);
            }
            return Length;
        }

        internal static double? GetTwistedCoaxLengthByTestID(LRSProject _project, int TestID, UnitType UnitType)
        {
            // Builds Summary 1 through GetDataTable with a fixed job type, on a helper over the
            // static ReportDataSourceHelper.Project, which must be set; the statics PairsTable and
            // ConsiderHidingTabs are overwritten. Returns the number before the first space of the
            // Length row's Worst Case Value, parsed with the invariant culture, so "98.4 ft."
            // gives 98.4. No table, no row or empty text gives null.
            DataSourceHelper dsHelper = new DataSourceHelper(ReportDataSourceHelper.Project);
            DataTable lantek = dsHelper.GetDataTable("LANTEK", TestID, 0, UnitType, Utilities.WiremapOptions.STD, ChartType.Standard, "LANTEK Twisted Pair", false, false);
            if (lantek == null)
                return null;
            if (lantek.Rows.Count == 0)
                return null;
            DataRow[] dr = lantek.Select("TestType='Length'");
            if (dr.Length >= 1)
            {
                string L = dr[0]["Worst Case Value"].ToString();
                string s;
                s = L.Split(' ').GetValue(0).ToString().Trim();
                if (s == "")
                    return null;
                else
                    return Convert.ToDouble(dr[0]["Worst Case Value"].ToString().Split(' ').GetValue(0), CultureInfo.InvariantCulture);
            }
            return null;
        }
        #endregion
    }
}

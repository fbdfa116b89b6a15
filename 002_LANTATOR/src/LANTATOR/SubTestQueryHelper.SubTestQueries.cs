/*
 * Builds, once when the class is first used, the SQL text that turns per-test result tables into
 * one row per pair and head. Compact pipe-separated descriptors (ID, table, display name, pairs,
 * heads) are passed to GetQuery to make SubTestQuery, a single Union All over every test type
 * placed between MainSelectString and ClosingString. Next to that, hand-written per-type queries
 * each run one Union All per type inside the same repeated outer select. That outer select parses
 * numbers back out of the formatted strings and derives a Pass/Fail label and an ordering key. The
 * per-type strings are then gathered into SubTestQueries, whose positions follow the descriptor
 * IDs, so the order of assignments inside the constructor matters.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LANTATOR
{
    partial class SubTestQueryHelper
    {
        /// <summary>
        /// Runs once, before the first use of any static member of SubTestQueryHelper, and the
        /// runtime lets only one thread execute it. Statements run top to bottom, and each field
        /// holds its finished string as soon as it is assigned. The descriptors and
        /// AttenuationQuery must therefore be set before SubTestQuery is built, and every per-type
        /// field must be set before the SubTestQueries array captures it. MainSelectString and
        /// ClosingString are read but not assigned here; C# runs static field initializers before
        /// this body. An exception thrown by GetQuery or GetFrequencyString here surfaces as a
        /// TypeInitializationException and leaves the type unusable for the rest of the process.
        /// </summary>
        static SubTestQueryHelper()
        {
            // Descriptor fields, split by '|': test type ID 1, source table [NEXT] (the square
            // brackets quote the identifier, as in the from [NEXT] clauses below), display name
            // NEXT, pair combinations split by ';', and heads split by ';'. The six combinations
            // appear in the same order as PairID 0 to 5 in SubTestQueryNEXT, which reads columns
            // suffixed 1 to 6 and tests bits 1, 2, 4, 8, 16 and 32. DH and RH match HeadTypeID 0
            // and 1 there. Editing this text changes SubTestQuery only through GetQuery; the
            // per-type string below stays as written.
            NEXTShortQuery="1|[NEXT]|NEXT|7,8-3,6;7,8-5,4;7,8-1,2;3,6-5,4;3,6-1,2;5,4-1,2|DH;RH";
            // Return Loss descriptor, ID 2 on table RtnLoss, lists single pairs rather than pair
            // combinations. Its four entries follow the order of PairID 0 to 3 in
            // SubTestQueryReturnLoss, where the k-th pair reads dB_NEk or dB_FEk and bit 2^(k-1),
            // so 1,2 at PairID 3 uses bit 8. Both heads are listed, which gives eight rows per
            // test in the per-type query (four pairs times two heads).
            RtnLossShortQuery="2|RtnLoss|Return Loss|7,8;3,6;5,4;1,2|DH;RH";
            // Insertion Loss descriptor, ID 3 on table Attenuation, lists the four single pairs
            // and only the DH head. This matches AttenuationQuery and SubTestQueryInsertionLoss,
            // which emit DH rows with HeadTypeID 0 and no RH rows. SubTestQuery does not pass this
            // descriptor to GetQuery; it splices in AttenuationQuery instead. An edit here
            // therefore does not reach the combined query, and a change to Insertion Loss output
            // has to be made in AttenuationQuery and in SubTestQueryInsertionLoss.
            AttenuationShortQuery="3|Attenuation|Insertion Loss|7,8;3,6;5,4;1,2|DH";
            // Hand-built Insertion Loss branches for the combined query: four Union All selects
            // over Attenuation, one per pair, with no outer select. Its columns carry no _NE/_FE
            // suffix (value1 to 4, Limit1 to 4, WorstCase1 to 4, WorstCaseLimit1 to 4, Pass,
            // Marginal), and the k-th pair tests bit 2^(k-1) of Pass and Marginal. Unlike the
            // other per-type queries, Margin is Limit minus value. For example, value1 = 215 and
            // Limit1 = 240 give '21.5dB', '24.0dB' and a Margin of '2.5dB'. GetFrequencyString
            // receives the column names Freq and WorstCaseFreq here.
            AttenuationQuery=" Select ParentID as TestID, 3 As TestTypeID, 'Insertion Loss' As TestType, 0 As PairID, '7,8' As Pair, 0 As HeadTypeID, 'DH' As HeadType,"
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,value1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1,1,1,"Freq")
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit1)/10)) + 'dB' As Limit, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit1)/10) - Convert(Decimal(10,1),Convert(decimal,value1)/10)) + 'dB' As Margin, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase1)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(2,1,1,"WorstCaseFreq")
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit1)/10)) "
                +" + 'dB'  As WorstOverallLimit, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit1)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCase1)/10)) "
                +" + 'dB' As WorstOverallMargin,  "
                +" Pass & 1 As PassValue, Marginal & 1 As MarginalValue "
                +" From Attenuation Where ParentID in (@TestIDs) "
                +" Union All "
                +" Select ParentID as TestID, 3 As TestTypeID, 'Insertion Loss' As TestType, 1 As PairID, '3,6' As Pair, 0 As HeadTypeID, 'DH' As HeadType,"
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,value2)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1,2,1,"Freq")
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit2)/10)) + 'dB' As Limit, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit2)/10) - Convert(Decimal(10,1),Convert(decimal,value2)/10)) + 'dB' As Margin, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase2)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2,2,1,"WorstCaseFreq")
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit2)/10)) "
                +" + 'dB'  As WorstOverallLimit, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit2)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCase2)/10)) "
                +" + 'dB' As WorstOverallMargin,  "
                +" Pass & 2 As PassValue, Marginal & 2 As MarginalValue "
                +" From Attenuation Where ParentID in (@TestIDs) "
                +" Union All "
                +" Select ParentID as TestID, 3 As TestTypeID, 'Insertion Loss' As TestType, 2 As PairID, '5,4' As Pair, 0 As HeadTypeID, 'DH' As HeadType,"
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,value3)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1,3,1,"Freq")
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit3)/10)) + 'dB' As Limit, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit3)/10) - Convert(Decimal(10,1),Convert(decimal,value3)/10)) + 'dB' As Margin, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase3)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(2,3,1,"WorstCaseFreq")
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit3)/10)) "
                +" + 'dB'  As WorstOverallLimit, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit3)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCase3)/10)) "
                +" + 'dB' As WorstOverallMargin,  "
                +" Pass & 4 As PassValue, Marginal & 4 As MarginalValue "
                +" From Attenuation Where ParentID in (@TestIDs) "
                +" Union All "
                +" Select ParentID as TestID, 3 As TestTypeID, 'Insertion Loss' As TestType, 3 As PairID, '1,2' As Pair, 0 As HeadTypeID, 'DH' As HeadType,"
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,value4)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1,4,1,"Freq")
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit4)/10)) + 'dB' As Limit, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit4)/10) - Convert(Decimal(10,1),Convert(decimal,value4)/10)) + 'dB' As Margin, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase4)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(2,4,1,"WorstCaseFreq")
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit4)/10)) "
                +" + 'dB'  As WorstOverallLimit, "
                +" Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit4)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCase4)/10)) "
                +" + 'dB' As WorstOverallMargin,  "
                +" Pass & 8 As PassValue, Marginal & 8 As MarginalValue "
                +" From Attenuation Where ParentID in (@TestIDs) ";

            // ACR-N descriptor, ID 4 on table ACRN, uses the same six pair combinations and both
            // heads as NEXT. In SubTestQueryACRN these map to PairID 0 to 5 per head, with columns
            // suffixed 1 to 6 (_NE for DH, _FE for RH) and bits 1 to 32, giving twelve rows per
            // test.
            ACRNShortQuery="4|ACRN|ACR-N|7,8-3,6;7,8-5,4;7,8-1,2;3,6-5,4;3,6-1,2;5,4-1,2|DH;RH";
            // ACR-F descriptor, ID 5 on table ACRF, lists twelve ordered combinations, so both
            // 7,8-3,6 and 3,6-7,8 appear, where NEXT and ACR-N list six. The order matches PairID
            // 0 to 11 in SubTestQueryACRF, where PairID p reads the columns suffixed p+1 and bit
            // 2^p. For example, 1,2-7,8 at PairID 9 reads dB_NE10 and bit 512, and the last entry,
            // 1,2-5,4, uses bit 2048. With both heads this gives 24 rows per test.
            ACRFShortQuery="5|ACRF|ACR-F|7,8-3,6;7,8-5,4;7,8-1,2;3,6-7,8;3,6-5,4;3,6-1,2;5,4-7,8;5,4-3,6;5,4-1,2;1,2-7,8;1,2-3,6;1,2-5,4|DH;RH";
            // PS NEXT descriptor, ID 6 on table PSNEXT, names one pair per entry rather than a
            // combination. SubTestQueryPSNEXT matches it with four pairs per head and bits 1 to 8,
            // eight rows per test.
            PSNEXTShortQuery="6|PSNEXT|PS NEXT|7,8;3,6;5,4;1,2|DH;RH";
            // PS ACR-N descriptor, ID 7 on table PSACRN, has the same four single pairs and two
            // heads as PS NEXT, matching the eight branches of SubTestQueryPSACRN.
            PSACRNShortQuery="7|PSACRN|PS ACR-N|7,8;3,6;5,4;1,2|DH;RH";
            // PS ACR-F descriptor, ID 8 on table PSACRF: four single pairs on both heads, in the
            // PairID order 0 to 3 used by SubTestQueryPSACRF.
            PSACRFShortQuery="8|PSACRF|PS ACR-F|7,8;3,6;5,4;1,2|DH;RH";
            // TD NEXT descriptor, ID 9, reads the same [NEXT] table as the NEXT descriptor and
            // lists the same six combinations and both heads; only the ID and display name differ.
            // The per-type SubTestQueryTDNEXT, by contrast, emits one DH row per test with PairID
            // 0 and empty text columns.
            TDNEXTShortQuery="9|[NEXT]|TD NEXT|7,8-3,6;7,8-5,4;7,8-1,2;3,6-5,4;3,6-1,2;5,4-1,2|DH;RH";
            // TD Return Loss descriptor, ID 10, differs from the Return Loss descriptor only in ID
            // and display name: same RtnLoss table, same four single pairs, both heads. ID 10
            // corresponds to the last slot of SubTestQueries (index 9), which holds
            // SubTestQueryTDReturnLoss.
            TDRtnLossShortQuery="10|RtnLoss|TD Return Loss|7,8;3,6;5,4;1,2|DH;RH";

            // Combined query: MainSelectString, then the branches for every type joined by Union
            // All in ID order 1 to 10, then ClosingString. Union All keeps every row and takes its
            // column names from the first branch. Each branch must therefore produce the same
            // number of columns in the same order with compatible types, and one branch with a
            // column more or less makes the whole statement fail. Insertion Loss enters as
            // AttenuationQuery rather than through GetQuery. Because the text is concatenated only
            // here, later changes to the descriptor fields do not alter SubTestQuery.
            SubTestQuery=MainSelectString 
                + GetQuery(NEXTShortQuery)
                + " Union All " 
                + GetQuery(RtnLossShortQuery)
                + " Union All " 
                + AttenuationQuery
                + " Union All " 
                + GetQuery(ACRNShortQuery)
                + " Union All " 
                + GetQuery(ACRFShortQuery)
                + " Union All " 
                + GetQuery(PSNEXTShortQuery)
                + " Union All " 
                + GetQuery(PSACRNShortQuery)
                + " Union All "
                + GetQuery(PSACRFShortQuery)
                + " Union All " 
                + GetQuery(TDNEXTShortQuery)
                + " Union All " 
                + GetQuery(TDRtnLossShortQuery)            
                + ClosingString;

            // Per-type NEXT query: an outer select over derived table A, which holds twelve Union
            // All branches on [NEXT]. PairID runs 0 to 5 for DH from the _NE columns, then 0 to 5
            // again for RH from the _FE columns. Each value is the stored integer divided by ten,
            // kept at one decimal, with 'dB' appended, so dB_NE1 = 452 shows '45.2dB'. With
            // Limit_NE1 = 380 the Margin is 45.2 - 38.0 = '7.2dB'. The k-th combination tests bit
            // 2^(k-1) of Pass_NE/Marginal_NE or Pass_FE/Marginal_FE, so one [NEXT] row yields
            // twelve output rows.
            SubTestQueryNEXT = "Select  TestID,TestTypeID,TestType,PairID,Pair,HeadTypeID,HeadType,WorstCaseValue,Limit,Margin,WorstOverallValue,"
                + "WorstOverallLimit,WorstOverallMargin, Convert(Decimal(10,1),substring(WorstOverallValue,1,Charindex('d',WorstOverallValue)-1))  As WorstValue, "
                + "Convert(Decimal(10,1),substring(Margin,1,Charindex('d',Margin)-1))  As MarginValue, PassValue,MarginalValue,"
                + "Case When PassValue=0 And MarginalValue=0 Then 'Pass' When PassValue=0 And MarginalValue<>0 Then '*Pass' When " 
                + "PassValue<>0 And MarginalValue<>0 Then '*Fail' Else 'Fail' End As Result, Case When TestTypeID=1 "
                + "then 3 When TestTypeID=3 then 1 else TestTypeID End As AttenuationOrder  from "
                + " (   Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 0 As PairID, '7,8-3,6' As Pair, 0 As HeadTypeID, 'DH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE1)/10)) + 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10) - Convert(Decimal(10,1),Convert(decimal,"
                + "Limit_NE1)/10)) + 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE1)/10)) " + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE1)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE1)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_NE & 1 As PassValue, Marginal_NE & 1 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 1 As PairID, '7,8-5,4' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(1, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE2)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE2)/10)) "
                + "+ 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE2)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE2)/10)) "
                + " "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE2)/10)) "
                + "+ 'dB' As WorstOverallMargin , "
                + "Pass_NE & 2 As PassValue, Marginal_NE & 2 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 2 As PairID, '7,8-1,2' As Pair, 0 As HeadTypeID, 'DH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(1, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE3)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10) - Convert(Decimal(10,1), "
                + "Convert(decimal,Limit_NE3)/10)) "
                + "+ 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE3)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE3)/10)) "
                + "+ 'dB' As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE3)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE3)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_NE & 4 As PassValue, Marginal_NE & 4 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 3 As PairID, '3,6-5,4' As Pair, 0 As HeadTypeID, 'DH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(1, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE4)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE4)/10)) "
                + "+ 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE4)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE4)/10)) "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE4)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE4)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_NE & 8 As PassValue, Marginal_NE & 8 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 4 As PairID, '3,6-1,2' As Pair, 0 As HeadTypeID, 'DH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE5)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(1, 5, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE5)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE5)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE5)/10)) "
                + "+ 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE5)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 5, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE5)/10)) "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE5)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE5)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                +"Pass_NE & 16 As PassValue, Marginal_NE & 16 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 5 As PairID, '5,4-1,2' As Pair, 0 As HeadTypeID, 'DH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE6)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(1, 6, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE6)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE6)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE6)/10)) "
                + "+ 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE6)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 6, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE6)/10)) "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE6)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE6)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_NE & 32 As PassValue, Marginal_NE & 32 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 0 As PairID, '7,8-3,6' As Pair, 1 As HeadTypeID, 'RH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(1, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE1)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE1)/10)) "
                + "+ 'dB' As Margin, "
                +
                "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE1)/10)) "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE1)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE1)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_FE & 1 As PassValue, Marginal_FE & 1 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 1 As PairID, '7,8-5,4' As Pair, 1 As HeadTypeID, 'RH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(1, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE2)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE2)/10)) "
                + "+ 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE2)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE2)/10)) "
                + "+ 'dB' As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE2)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_FE & 2 As PassValue, Marginal_FE & 2 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 2 As PairID, '7,8-1,2' As Pair, 1 As HeadTypeID, 'RH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(1, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE3)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE3)/10)) "
                + "+ 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE3)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE3)/10)) "
                + "+ 'dB' As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE3)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE3)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_FE & 4 As PassValue, Marginal_FE & 4 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 3 As PairID, '3,6-5,4' As Pair, 1 As HeadTypeID, 'RH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(1, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE4)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE4)/10)) "
                + "+ 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE4)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE4)/10)) "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE4)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE4)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_FE & 8 As PassValue, Marginal_FE & 8 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 4 As PairID, '3,6-1,2' As Pair, 1 As HeadTypeID, 'RH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE5)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(1, 5, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE5)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE5)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE5)/10)) "
                + "+ 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE5)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 5, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE5)/10)) "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE5)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE5)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_FE & 16 As PassValue, Marginal_FE & 16 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 1 As TestTypeID, 'NEXT' As TestType, 5 As PairID, '5,4-1,2' As Pair, 1 As HeadTypeID, 'RH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE6)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 6, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE6)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE6)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE6)/10)) "
                + "+ 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE6)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 6, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE6)/10)) "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE6)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE6)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_FE & 32 As PassValue, Marginal_FE & 32 As MarginalValue "
                + "from [NEXT] Where ParentID in (@TestIDs) ) As A ";

            // Per-type Return Loss query on RtnLoss: eight branches with pairs 7,8, 3,6, 5,4 and
            // 1,2 at PairID 0 to 3, DH from the _NE columns and RH from the _FE columns, bits 1 to
            // 8. Margin is value minus limit, so dB_NE2 = 185 and Limit_NE2 = 140 give '4.5dB'.
            // The outer select, repeated in every per-type query, turns text back into numbers:
            // Charindex finds the first 'd' and substring keeps what precedes it. Margin '4.5dB'
            // has Charindex 4 and yields 4.5, and '-3.5dB' yields -3.5 as MarginValue. WorstValue
            // does the same with WorstOverallValue.
            SubTestQueryReturnLoss = "Select  TestID,TestTypeID,TestType,PairID,Pair,HeadTypeID,HeadType,"
                + "WorstCaseValue,Limit,Margin,WorstOverallValue,WorstOverallLimit,WorstOverallMargin,"
                + "Convert(Decimal(10,1),substring(WorstOverallValue,1,Charindex('d',WorstOverallValue)-1))  As WorstValue, "
                + "Convert(Decimal(10,1),substring(Margin,1,Charindex('d',Margin)-1))  As MarginValue, "
                + "PassValue,MarginalValue,"
                + "Case When PassValue=0 And MarginalValue=0 Then 'Pass' When PassValue=0 And MarginalValue<>0 Then '*Pass' "
                + "When PassValue<>0 And MarginalValue<>0 Then '*Fail' Else 'Fail' End As Result, "
                + "Case When TestTypeID=1 then 3 When TestTypeID=3 then 1 else TestTypeID End As AttenuationOrder  from "
                + "(   Select ParentID as TestID, 2 As TestTypeID, 'Return Loss' As TestType, "
                + "0 As PairID, '7,8' As Pair, 0 As HeadTypeID, 'DH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE1)/10)) + 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10) - Convert(Decimal(10,1), "
                + "Convert(decimal,Limit_NE1)/10)) + 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE1)/10)) "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE1)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE1)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_NE & 1 As PassValue, Marginal_NE & 1 As MarginalValue "
                + "From RtnLoss Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 2 As TestTypeID, 'Return Loss' As TestType, 1 As PairID, '3,6' As Pair, 0 As HeadTypeID, 'DH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE2)/10)) + 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE2)/10)) + 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE2)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE2)/10)) "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE2)/10) - Convert(Decimal(10,1), "
                + "Convert(decimal,WorstCaseLimit_NE2)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_NE & 2 As PassValue, Marginal_NE & 2 As MarginalValue "
                + "From RtnLoss Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 2 As TestTypeID, 'Return Loss' As TestType, 2 As PairID, '5,4' As Pair, 0 As HeadTypeID, 'DH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE3)/10)) + 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10) - Convert(Decimal(10,1), "
                + "Convert(decimal,Limit_NE3)/10)) + 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE3)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE3)/10)) "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE3)/10) - Convert(Decimal(10,1), "
                + "Convert(decimal,WorstCaseLimit_NE3)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_NE & 4 As PassValue, Marginal_NE & 4 As MarginalValue "
                + "From RtnLoss Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 2 As TestTypeID, 'Return Loss' As TestType, 3 As PairID, '1,2' As Pair, 0 As HeadTypeID, 'DH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE4)/10)) + 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10) - Convert(Decimal(10,1), "
                + "Convert(decimal,Limit_NE4)/10)) + 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE4)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE4)/10)) "
                + "+ 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE4)/10) - Convert(Decimal(10,1), "
                + "Convert(decimal,WorstCaseLimit_NE4)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_NE & 8 As PassValue, Marginal_NE & 8 As MarginalValue "
                + "From RtnLoss Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 2 As TestTypeID, 'Return Loss' As TestType, 0 As PairID, '7,8' As Pair, 1 As HeadTypeID, 'RH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE1)/10)) + 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10) - Convert(Decimal(10,1), "
                + "Convert(decimal,Limit_FE1)/10)) + 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE1)/10)) "
                + "+ 'dB' As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE1)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE1)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_FE & 1 As PassValue, Marginal_FE & 1 As MarginalValue "
                + "From RtnLoss Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 2 As TestTypeID, 'Return Loss' As TestType, 1 As PairID, '3,6' As Pair, 1 As HeadTypeID, 'RH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE2)/10)) + 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE2)/10)) + 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE2)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE2)/10)) "
                + "+ 'dB' As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE2)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_FE & 2 As PassValue, Marginal_FE & 2 As MarginalValue "
                + "From RtnLoss Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 2 As TestTypeID, 'Return Loss' As TestType, 2 As PairID, '5,4' As Pair, 1 As HeadTypeID, 'RH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE3)/10)) + 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE3)/10)) + 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE3)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE3)/10)) "
                + "+ 'dB' As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE3)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE3)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_FE & 4 As PassValue, Marginal_FE & 4 As MarginalValue "
                + "From RtnLoss Where ParentID in (@TestIDs) "
                + " Union All "
                + "Select ParentID as TestID, 2 As TestTypeID, 'Return Loss' As TestType, 3 As PairID, '1,2' As Pair, 1 As HeadTypeID, 'RH' As HeadType, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE4)/10)) + 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE4)/10)) + 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE4)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE4)/10)) "
                + "+ 'dB' As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE4)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE4)/10)) "
                + "+ 'dB' As WorstOverallMargin,  "
                + "Pass_FE & 8 As PassValue, Marginal_FE & 8 As MarginalValue "
                + "From RtnLoss Where ParentID in (@TestIDs) "
                + " ) As A ";

            // Per-type Insertion Loss query: the four Attenuation branches of AttenuationQuery,
            // with the same expressions, Limit-minus-value margins and Freq/WorstCaseFreq
            // arguments, wrapped in the shared outer select. The two copies are separate strings,
            // so a change to one must be repeated in the other for SubTestQuery and this query to
            // agree. The outer Result CASE works as follows: PassValue 0 with MarginalValue 0
            // gives 'Pass', 0 with non-zero gives '*Pass', both non-zero give '*Fail', and
            // non-zero with 0 gives 'Fail'. For example, with Pass = 5, pair 5,4 (bit 4) has
            // PassValue 4, so with Marginal 0 it shows 'Fail'.
            SubTestQueryInsertionLoss = "Select  TestID,TestTypeID,TestType,PairID,Pair,HeadTypeID,HeadType,WorstCaseValue,Limit,Margin"
                + ",WorstOverallValue,WorstOverallLimit,WorstOverallMargin, Convert(Decimal(10,1),substring(WorstOverallValue,1"
                + ",Charindex('d',WorstOverallValue)-1))  As WorstValue, Convert(Decimal(10,1),substring(Margin,1,Charindex('d'"
                + ",Margin)-1))  As MarginValue, PassValue,MarginalValue,Case When PassValue=0 And MarginalValue=0 Then 'Pass' When "
                + "PassValue=0 And MarginalValue<>0 Then '*Pass' When PassValue<>0 And MarginalValue<>0 Then '*Fail' Else 'Fail' End As"
                + " Result, Case When TestTypeID=1 then 3 When TestTypeID=3 then 1 else TestTypeID End As AttenuationOrder  from "
                + "(   Select ParentID as TestID, 3 As TestTypeID, 'Insertion Loss' As TestType, 0 As PairID, '7,8' As Pair, 0 As "
                + "HeadTypeID, 'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,value1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 1, 1, "Freq")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit1)/10)) + 'dB' As Limit, Convert(nvarchar,Convert("
                + "Decimal(10,1),Convert(decimal,Limit1)/10) - Convert(Decimal(10,1),Convert(decimal,value1)/10)) + 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase1)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(2, 1, 1, "WorstCaseFreq")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit1)/10))  + 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit1)/10) - Convert(Decimal(10,1),Convert("
                + "decimal,WorstCase1)/10))  + 'dB' As WorstOverallMargin,  Pass & 1 As PassValue, Marginal & 1 As MarginalValue  "
                + "From Attenuation Where ParentID in (@TestIDs)  "
                + "Union All  "
                + "Select ParentID as TestID, 3 As TestTypeID, 'Insertion Loss' As TestType, 1 As PairID, '3,6' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,value2)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(1, 2, 1, "Freq")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit2)/10)) + 'dB' "
                + "As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit2)/10) - Convert(Decimal(10,1),Convert(decimal,"
                + "value2)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase2)/10)) +'dB' "
                + "+ ' @ ' +   "
                + GetFrequencyString(2, 2, 1, "WorstCaseFreq")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit2)/10))  "
                + "+ 'dB'  As WorstOverallLimit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit2)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCase2)/10))  "
                + "+ 'dB' As WorstOverallMargin,   Pass & 2 As PassValue, Marginal & 2 As MarginalValue  From Attenuation Where ParentID "
                + "in (@TestIDs)  "
                + "Union All  "
                + "Select ParentID as TestID, 3 As TestTypeID, 'Insertion Loss' As TestType, 2 As PairID, '5,4' As Pair, 0 As HeadTypeID, 'DH' As "
                + "HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,value3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(1, 3, 1, "Freq")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit3)/10)) + 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit3)/10) - Convert(Decimal(10,1),Convert(decimal,value3)/10)) + 'dB' As Margin,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 3, 1, "WorstCaseFreq")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit3)/10))  "
                + "+ 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit3)/10) - Convert("
                + "Decimal(10,1),Convert(decimal,WorstCase3)/10))  + 'dB' As WorstOverallMargin,   Pass & 4 As PassValue, "
                + "Marginal & 4 As MarginalValue  From Attenuation Where ParentID in (@TestIDs)  "
                + "Union All  "
                + "Select ParentID as TestID, 3 As TestTypeID, 'Insertion Loss' As TestType, 3 As PairID, '1,2' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,value4)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 4, 1, "Freq")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit4)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,Limit4)/10) - Convert(Decimal(10,1),Convert(decimal,value4)/10)) + 'dB' As Margin,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase4)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 4, 1, "WorstCaseFreq")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit4)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit4)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCase4)/10))  + 'dB' As WorstOverallMargin,   Pass & 8 As PassValue, Marginal & 8 As MarginalValue  From "
                + "Attenuation Where ParentID in (@TestIDs) ) As A ";

            // Per-type ACR-N query on ACRN: twelve branches laid out like SubTestQueryNEXT, with
            // six combinations per head, columns suffixed 1 to 6, bits 1 to 32, and margin value
            // minus limit. The outer AttenuationOrder swaps the keys of type 1 and type 3 and
            // keeps the rest. Sorting on it therefore gives Insertion Loss (1), Return Loss (2),
            // NEXT (3), then ACR-N (4) and the higher IDs; these rows keep 4. TestTypeID itself is
            // not changed, so anything filtering on it still sees the original IDs.
            SubTestQueryACRN = "Select  TestID,TestTypeID,TestType,PairID,Pair,HeadTypeID,HeadType,WorstCaseValue,Limit,Margin,"
                + "WorstOverallValue,WorstOverallLimit,WorstOverallMargin, Convert(Decimal(10,1),substring(WorstOverallValue,1,"
                + "Charindex('d',WorstOverallValue)-1))  As WorstValue, Convert(Decimal(10,1),substring(Margin,1,Charindex('d',Margin)-1))  "
                + "As MarginValue, PassValue,MarginalValue,Case When PassValue=0 And MarginalValue=0 Then 'Pass' When PassValue=0 And "
                + "MarginalValue<>0 Then '*Pass' When PassValue<>0 And MarginalValue<>0 Then '*Fail' Else 'Fail' End "
                + "As Result, Case When TestTypeID=1 then 3 When TestTypeID=3 then 1 else TestTypeID End As AttenuationOrder  from "
                + "(   Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, 0 As PairID, '7,8-3,6' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE1)/10)) + 'dB' As Limit,  Convert(nvarchar"
                + ",Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE1)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE1)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE1)/10))  "
                + "+ 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE1)/10) - Convert"
                + "(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE1)/10))  "
                + "+ 'dB' As WorstOverallMargin,   Pass_NE & 1 As PassValue, Marginal_NE & 1 As MarginalValue  From ACRN Where ParentID in "
                + "(@TestIDs)  Union All  Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, 1 As PairID, '7,8-5,4' As Pair, "
                + "0 As HeadTypeID, 'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10)) +'dB' + ' @ '"
                + "+   "
                + GetFrequencyString(1, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE2)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE2)/10)) + 'dB' "
                + "As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE2)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE2)/10))  + 'dB'  As WorstOverallLimit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE2)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE2)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 2 As PassValue, Marginal_NE & 2 As MarginalValue  "
                + "From ACRN Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, 2 As"
                + " PairID, '7,8-1,2' As Pair, 0 As HeadTypeID, 'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,dB_NE3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(1, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE3)/10)) + 'dB' As Limit,  Convert(nvarchar,Convert(Decimal"
                + "(10,1),Convert(decimal,dB_NE3)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE3)/10)) + 'dB' "
                + "As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE3)/10))  + 'dB' "
                + "As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE3)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE3)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 4 As PassValue, "
                + "Marginal_NE & 4 As MarginalValue  From ACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, 3 As PairID, '3,6-5,4' As Pair, 0 As "
                + "HeadTypeID, 'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE4)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE4)/10)) "
                + "+ 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE4)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE4)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE4)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE4)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 8 As PassValue, Marginal_NE & 8 As MarginalValue  "
                + "From ACRN Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, 4 As PairID, "
                + "'3,6-1,2' As Pair, 0 As HeadTypeID, 'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE5)"
                + "/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(1, 5, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE5)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE5)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE5)/10)) "
                + "+ 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE5)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 5, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE5)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE5)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE5)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 16 As PassValue, "
                + "Marginal_NE & 16 As MarginalValue  From ACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, 5 As PairID, '5,4-1,2' As Pair, "
                + "0 As HeadTypeID, 'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE6)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(1, 6, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE6)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE6)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE6)/10)) + 'dB' "
                + "As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE6)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 6, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE6)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE6)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE6)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 32 As PassValue, Marginal_NE & 32 As MarginalValue  "
                + "From ACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, 0 As PairID, '7,8-3,6' As Pair, 1 As HeadTypeID"
                + ", 'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(1, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE1)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE1)/10)) + 'dB' "
                + "As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE1)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE1)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE1)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE1)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 1 As PassValue, Marginal_FE & 1 As MarginalValue  "
                + "From ACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, 1 As PairID, '7,8-5,4' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(1, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE2)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE2)/10)) + 'dB' "
                + "As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE2)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE2)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE2)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE2)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 2 As PassValue, Marginal_FE & 2 As MarginalValue  "
                + "From ACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, 2 As PairID, '7,8-1,2' As Pair, 1 As "
                + "HeadTypeID, 'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE3)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE3)/10))"
                + " + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE3)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE3)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE3)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 4 As PassValue, Marginal_FE & 4 As MarginalValue  "
                + "From ACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, 3 As PairID, '3,6-5,4' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(1, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE4)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE4)/10)) + 'dB' "
                + "As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE4)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE4)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE4)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE4)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 8 As PassValue, Marginal_FE & 8 As MarginalValue  "
                + "From ACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, 4 As PairID, '3,6-1,2' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE5)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 5, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE5)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE5)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE5)/10)) + 'dB' "
                + "As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE5)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 5, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE5)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE5)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE5)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 16 As PassValue, Marginal_FE & 16 As MarginalValue  "
                + "From ACRN Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 4 As TestTypeID, 'ACR-N' As TestType, "
                + "5 As PairID, '5,4-1,2' As Pair, 1 As HeadTypeID, 'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,dB_FE6)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 6, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE6)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE6)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE6)/10)) + 'dB' "
                + "As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE6)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 6, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE6)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE6)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE6)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 32 As PassValue, Marginal_FE & 32 As MarginalValue  "
                + "From ACRN Where ParentID in (@TestIDs) ) As A ";

            // Per-type ACR-F query on ACRF: 24 branches, with twelve ordered combinations per head
            // at PairID 0 to 11. DH reads dB_NE1 to dB_NE12 and RH reads dB_FE1 to dB_FE12, with
            // bits 1 to 2048 and GetFrequencyString called with pair indexes 1 to 12. Each pair
            // couple appears twice per head, once per direction, with its own columns and bits:
            // 3,6-7,8 at PairID 3 reads _NE4 and bit 8, not the _NE1 and bit 1 of 7,8-3,6. If
            // Pass_NE or Marginal_NE is NULL, the masked value is NULL, every comparison in the
            // Result CASE is unknown, and the row falls through to 'Fail'.
            SubTestQueryACRF = "Select  TestID,TestTypeID,TestType,PairID,Pair,HeadTypeID,HeadType,WorstCaseValue,Limit,Margin,"
                + "WorstOverallValue,WorstOverallLimit,WorstOverallMargin, Convert(Decimal(10,1),substring(WorstOverallValue,1,"
                + "Charindex('d',WorstOverallValue)-1))  As WorstValue, Convert(Decimal(10,1),substring(Margin,1,Charindex('d',Margin)"
                + "-1))  As MarginValue, PassValue,MarginalValue,Case When PassValue=0 And MarginalValue=0 Then 'Pass' When PassValue=0 And "
                + "MarginalValue<>0 Then '*Pass' When PassValue<>0 And MarginalValue<>0 Then '*Fail' Else 'Fail' End As Result, "
                + "Case When TestTypeID=1 then 3 When TestTypeID=3 then 1 else TestTypeID End As AttenuationOrder  from "
                + "(   Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 0 As PairID, '7,8-3,6' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE1)/10)) + 'dB' As "
                + "Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10) - Convert(Decimal(10,1),Convert(decimal,"
                + "Limit_NE1)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE1)/10)) +"
                + "'dB' + ' @ ' +   "
                + GetFrequencyString(2, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE1)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE1)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE1)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 1 As PassValue, Marginal_NE & 1 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 1 As PairID, '7,8-5,4' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE2)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE2)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE2)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE2)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE2)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE2)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 2 As PassValue, Marginal_NE & 2 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 2 As PairID, '7,8-1,2' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(1, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE3)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE3)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE3)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE3)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE3)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 4 As PassValue, Marginal_NE & 4 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 3 As PairID, '3,6-7,8' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE4)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE4)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE4)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE4)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE4)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE4)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 8 As PassValue, Marginal_NE & 8 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 4 As PairID, '3,6-5,4' As Pair, 0 As "
                + "HeadTypeID, 'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE5)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 5, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE5)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE5)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE5)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE5)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 5, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE5)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE5)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE5)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 16 As PassValue, Marginal_NE & 16 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 5 As PairID, '3,6-1,2' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE6)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(1, 6, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE6)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE6)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE6)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE6)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 6, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE6)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE6)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE6)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 32 As PassValue, Marginal_NE & 32 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 6 As PairID, "
                + "'5,4-7,8' As Pair, 0 As HeadTypeID, 'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE7)/10)) +'dB' + "
                + "' @ ' +  "
                + GetFrequencyString(1, 7, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE7)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE7)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE7)/10)) "
                + "+ 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE7)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 7, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE7)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE7)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE7)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 64 As PassValue, Marginal_NE & 64 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 7 As PairID, '5,4-3,6' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE8)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 8, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE8)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE8)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE8)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE8)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 8, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE8)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE8)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE8)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 128 As PassValue, Marginal_NE & 128 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 8 As PairID, '5,4-1,2' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE9)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 9, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE9)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE9)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE9)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE9)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 9, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE9)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE9)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE9)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 256 As PassValue, Marginal_NE & 256 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 9 As PairID, '1,2-7,8' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE10)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 10, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE10)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE10)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE10)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE10)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 10, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE10)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE10)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE10)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 512 As PassValue, Marginal_NE & 512 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 10 As PairID, '1,2-3,6' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE11)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 11, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE11)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE11)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE11)/10)) + "
                + "'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE11)/10))"
                + " +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 11, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE11)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE11)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE11)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 1024 As PassValue, Marginal_NE & 1024 As "
                + "MarginalValue  From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 11 As PairID, '1,2-5,4' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE12)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 12, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE12)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_NE12)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_NE12)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE12)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 12, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE12)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE12)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE12)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 2048 As PassValue, Marginal_NE & 2048 As MarginalValue "
                + " From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 0 As PairID, '7,8-3,6' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE1)/10)) + 'dB' As Limit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",Limit_FE1)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE1)/10)) +"
                + "'dB' + ' @ ' +   "
                + GetFrequencyString(2, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE1)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE1)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE1)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 1 As PassValue, Marginal_FE & 1 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 1 As PairID, '7,8-5,4' As Pair, 1 "
                + "As HeadTypeID, 'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE2)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE2)/10))"
                + " + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE2)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE2)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE2)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE2)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 2 As PassValue, Marginal_FE & 2 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 2 As PairID, '7,8-1,2' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE3)/10)) + 'dB' As Limit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10) - Convert(Decimal(10,1),Convert(decimal,"
                + "Limit_FE3)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE3)/10)) +"
                + "'dB' + ' @ ' +   "
                + GetFrequencyString(2, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE3)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE3)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE3)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 4 As PassValue, Marginal_FE & 4 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 3 As PairID, '3,6-7,8' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE4)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE4)/10)) "
                + "+ 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE4)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE4)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE4)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE4)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 8 As PassValue, Marginal_FE & 8 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 4 As PairID, '3,6-5,4' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE5)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 5, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE5)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE5)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE5)/10)) "
                + "+ 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE5)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 5, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE5)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE5)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE5)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 16 As PassValue, Marginal_FE & 16 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 5 As PairID, '3,6-1,2' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE6)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 6, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE6)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE6)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE6)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE6)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 6, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE6)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE6)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE6)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 32 As PassValue, Marginal_FE & 32 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 6 As PairID, '5,4-7,8' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE7)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 7, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE7)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE7)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE7)/10)) "
                + "+ 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE7)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 7, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE7)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE7)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE7)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 64 As PassValue, Marginal_FE & 64 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 7 As PairID, '5,4-3,6' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE8)/10)) +'dB' + ' @ '"
                + " +  "
                + GetFrequencyString(1, 8, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE8)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE8)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE8)/10)) + 'dB' "
                + "As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE8)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 8, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE8)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE8)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE8)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 128 As PassValue, Marginal_FE & 128 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 8 As PairID, '5,4-1,2' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE9)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 9, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE9)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE9)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE9)/10)) + 'dB' As "
                + "Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE9)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 9, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE9)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE9)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE9)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 256 As PassValue, Marginal_FE & 256 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 9 As "
                + "PairID, '1,2-7,8' As Pair, 1 As HeadTypeID, 'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE10)"
                + "/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 10, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE10)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE10)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE10)/10)) + 'dB' "
                + "As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE10)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 10, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE10)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE10)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE10)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 512 As PassValue, Marginal_FE & 512 As MarginalValue  "
                + "From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 10 As PairID, '1,2-3,6' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE11)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 11, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE11)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE11)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE11)/10)) + 'dB' "
                + "As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE11)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 11, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE11)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE11)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE11)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 1024 As PassValue, Marginal_FE & 1024 As "
                + "MarginalValue  From ACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 5 As TestTypeID, 'ACR-F' As TestType, 11 As PairID, '1,2-5,4' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE12)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 12, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE12)/10)) + 'dB' As Limit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,dB_FE12)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE12)/10)) "
                + "+ 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE12)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 12, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE12)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE12)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_FE12)/10))  + 'dB' As WorstOverallMargin,   Pass_FE & 2048 As PassValue, Marginal_FE & 2048 As MarginalValue "
                + " From ACRF Where ParentID in (@TestIDs) ) As A ";

            // Per-type PS NEXT query on PSNEXT: eight branches, one single pair per branch at
            // PairID 0 to 3 for each head, bits 1 to 8, margin value minus limit. PassValue and
            // MarginalValue hold the masked bit, not 0 or 1, so pair 1,2 gives 0 or 8. Only zero
            // versus non-zero feeds the Result CASE, so code reading these columns should test for
            // non-zero. The outer select names its columns, so inner branches may order them
            // freely as long as all branches of one query agree.
            SubTestQueryPSNEXT = "Select  TestID,TestTypeID,TestType,PairID,Pair,HeadTypeID,HeadType,WorstCaseValue,Limit,Margin,"
                + "WorstOverallValue,WorstOverallLimit,WorstOverallMargin, Convert(Decimal(10,1),substring(WorstOverallValue,1,Charindex('d'"
                + ",WorstOverallValue)-1))  As WorstValue, Convert(Decimal(10,1),substring(Margin,1,Charindex('d',Margin)-1))  As MarginValue, "
                + "PassValue,MarginalValue,Case When PassValue=0 And MarginalValue=0 Then 'Pass' When PassValue=0 And MarginalValue<>0 Then '*Pass' "
                + "When PassValue<>0 And MarginalValue<>0 Then '*Fail' Else 'Fail' End As Result, Case When TestTypeID=1 then 3 When TestTypeID=3 then 1"
                + " else TestTypeID End As AttenuationOrder  from (   Select ParentID as TestID, 6 As TestTypeID, 'PS NEXT' As TestType, 0 As PairID, "
                + "'7,8' As Pair, 0 As HeadTypeID, 'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE1)/10)) "
                + "+ 'dB' As Limit, Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE1)/10)) "
                + "+ 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE1)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1), Convert(decimal,WorstCaseLimit_NE1)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE1)/10) - Convert(Decimal(10,1),Convert(decimal"
                + ",WorstCaseLimit_NE1)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 1 As PassValue, Marginal_NE & 1 As MarginalValue  "
                + "From PSNEXT Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 6 As TestTypeID, 'PS NEXT' As TestType, 1 As PairID, '3,6' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal"
                + "(10,1),Convert(decimal,Limit_NE2)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE2)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_NE2)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(2, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCaseLimit_NE2)/10)) + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_NE2)/10) - Convert(Decimal(10,1), Convert(decimal,WorstCaseLimit_NE2)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_NE & 2 As PassValue, Marginal_NE & 2 As MarginalValue  From PSNEXT Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 6 As TestTypeID, 'PS NEXT' As TestType, 2 As PairID, '5,4' As Pair, "
                + "0 As HeadTypeID, 'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "Limit_NE3)/10)) + 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10) - Convert(Decimal(10,1),Convert(decimal,"
                + "Limit_NE3)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE3)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(2, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE3)/10)) + 'dB'  As WorstOverallLimit, "
                + " Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE3)/10) - Convert(Decimal(10,1),Convert"
                + "(decimal,WorstCaseLimit_NE3)/10))  + 'dB' As WorstOverallMargin,   Pass_NE & 4 As PassValue, Marginal_NE & 4 As MarginalValue  "
                + "From PSNEXT Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 6 As TestTypeID, 'PS NEXT' As TestType, 3 As PairID, '1,2' As Pair, "
                + "0 As HeadTypeID, 'DH' As HeadType, Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_NE4)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10) - Convert(Decimal(10,1),Convert("
                + "decimal,Limit_NE4)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_NE4)/10)) +'dB' "
                + "+ ' @ ' +   "
                + GetFrequencyString(2, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE4)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,WorstCase_NE4)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE4)/10)) "
                + "+ 'dB' As WorstOverallMargin,   Pass_NE & 8 As PassValue, Marginal_NE & 8 As MarginalValue  From PSNEXT Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 6 As TestTypeID, 'PS NEXT' As TestType, 0 As PairID, '7,8' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE1)/10)) + 'dB' As Limit, Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10) "
                + "- Convert(Decimal(10,1),Convert(decimal,Limit_FE1)/10)) + 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE1)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 1, 2, "")
                + "Convert(nvarchar,Convert("
                + "Decimal(10,1),Convert(decimal,WorstCaseLimit_FE1)/10))+ 'dB'  As WorstOverallLimit, Convert(nvarchar,Convert("
                + "Decimal(10,1),Convert(decimal,WorstCase_FE1)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE1)/10)) + 'dB' "
                + "As WorstOverallMargin,   Pass_FE & 1 As PassValue, Marginal_FE & 1 As MarginalValue  From PSNEXT Where ParentID in (@TestIDs)  Union All  "
                + "Select ParentID as TestID, 6 As TestTypeID, 'PS NEXT' As TestType, 1 As PairID, '3,6' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE2)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE2)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_FE2)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 2, 2, "")
                + "Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE2)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,WorstCase_FE2)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE2)/10)) "
                + "+ 'dB' As WorstOverallMargin,   Pass_FE & 2 As PassValue, Marginal_FE & 2 As MarginalValue  From PSNEXT "
                + "Where ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 6 As TestTypeID, 'PS NEXT' As TestType, 2 As PairID, "
                + "'5,4' As Pair, 1 As HeadTypeID, 'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE3)/10)) "
                + "+ 'dB' As Limit, Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE3)/10)) + 'dB' As Margin, Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_FE3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 3, 2, "")
                + "Convert(nvarchar,Convert("
                + "Decimal(10,1),Convert(decimal,WorstCaseLimit_FE3)/10))  + 'dB'  As WorstOverallLimit, Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,WorstCase_FE3)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE3)/10)) "
                + "+ 'dB' As WorstOverallMargin,   Pass_FE & 4 As PassValue, Marginal_FE & 4 As MarginalValue  From PSNEXT Where "
                + "ParentID in (@TestIDs)  Union All  Select ParentID as TestID, 6 As TestTypeID, 'PS NEXT' As TestType, "
                + "3 As PairID, '1,2' As Pair, 1 As HeadTypeID, 'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10)) "
                + "+'dB' + ' @ ' + "
                + GetFrequencyString(1, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_FE4)/10)) "
                + "+ 'dB' As Limit, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10) - Convert(Decimal(10,1),Convert(decimal,Limit_FE4)/10)) "
                + "+ 'dB' As Margin, "
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_FE4)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 4, 2, "")
                + "Convert(nvarchar,Convert("
                + "Decimal(10,1),Convert(decimal,WorstCaseLimit_FE4)/10))  + 'dB'  As WorstOverallLimit, Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,WorstCase_FE4)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE4)/10)) "
                + "+ 'dB' As WorstOverallMargin,   Pass_FE & 8 As PassValue, Marginal_FE & 8 As MarginalValue  From PSNEXT Where ParentID "
                + "in (@TestIDs) ) As A ";

            // Per-type PS ACR-N query on PSACRN, TestTypeID 7, with the same eight-branch layout
            // as PS NEXT. Across the per-type queries, GetFrequencyString takes 1 beside the
            // measured value and 2 beside the worst-case value as its first argument. Its second
            // argument is the column suffix number, and its third is 1 for DH/_NE branches or 2
            // for RH/_FE branches. The RH 5,4 branch here, for example, passes (1, 3, 2) and (2,
            // 3, 2). Keep that pattern when adding or changing a branch.
            SubTestQueryPSACRN = "Select  TestID,TestTypeID,TestType,PairID,Pair,HeadTypeID,HeadType,WorstCaseValue,Limit,Margin,"
                + "WorstOverallValue,WorstOverallLimit,WorstOverallMargin, Convert(Decimal(10,1),substring(WorstOverallValue,1,"
                + "Charindex('d',WorstOverallValue)-1))  As WorstValue, Convert(Decimal(10,1),substring(Margin,1,Charindex('d',Margin)-1))  "
                + "As MarginValue, PassValue,MarginalValue,Case When PassValue=0 And MarginalValue=0 Then 'Pass' When PassValue=0 "
                + "And MarginalValue<>0 Then '*Pass' When PassValue<>0 And MarginalValue<>0 Then '*Fail' Else 'Fail' "
                + "End As Result, Case When TestTypeID=1 then 3 When TestTypeID=3 then 1 else TestTypeID End As AttenuationOrder  "
                + "from (   Select ParentID as TestID, 7 As TestTypeID, 'PS ACR-N' As TestType, 0 As PairID, '7,8' As Pair, "
                + "0 As HeadTypeID, 'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10)) +'dB' + ' @ ' + "
                + GetFrequencyString(1, 1, 1, "")
                + "Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,Limit_NE1)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE1)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_NE1)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCaseLimit_NE1)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_NE1)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE1)/10))  + 'dB' As WorstOverallMargin,"
                + "   Pass_NE & 1 As PassValue, Marginal_NE & 1 As MarginalValue  From PSACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 7 As TestTypeID, 'PS ACR-N' As TestType, 1 As PairID, '3,6' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 2, 1, "")
                + "Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,Limit_NE2)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10) - "
                + "Convert(Decimal(10,1),Convert(decimal,Limit_NE2)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert"
                + "(decimal,WorstCase_NE2)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE2)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_NE2)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE2)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_NE & 2 As PassValue, Marginal_NE & 2 As MarginalValue  From PSACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 7 As TestTypeID, 'PS ACR-N' As TestType, 2 As PairID, '5,4' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 3, 1, "")
                + "Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,Limit_NE3)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE3)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_NE3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE3)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_NE3)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE3)/10))  + 'dB' As WorstOverallMargin, "
                + "  Pass_NE & 4 As PassValue, Marginal_NE & 4 As MarginalValue  From PSACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 7 As TestTypeID, 'PS ACR-N' As TestType, 3 As PairID, '1,2' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 4, 1, "")
                + "Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,Limit_NE4)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE4)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_NE4)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE4)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_NE4)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE4)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_NE & 8 As PassValue, Marginal_NE & 8 As MarginalValue  From PSACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 7 As TestTypeID, 'PS ACR-N' As TestType, 0 As PairID, '7,8' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 1, 2, "")
                + "Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,Limit_FE1)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE1)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_FE1)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE1)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_FE1)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE1)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_FE & 1 As PassValue, Marginal_FE & 1 As MarginalValue  From PSACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 7 As TestTypeID, 'PS ACR-N' As TestType, 1 As PairID, '3,6' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 2, 2, "")
                + "Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,Limit_FE2)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE2)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_FE2)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE2)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_FE2)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE2)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_FE & 2 As PassValue, Marginal_FE & 2 As MarginalValue  From PSACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 7 As TestTypeID, 'PS ACR-N' As TestType, 2 As PairID, '5,4' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE3)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE3)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_FE3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE3)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_FE3)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE3)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_FE & 4 As PassValue, Marginal_FE & 4 As MarginalValue  From PSACRN Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 7 As TestTypeID, 'PS ACR-N' As TestType, 3 As PairID, '1,2' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE4)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE4)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_FE4)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE4)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_FE4)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE4)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_FE & 8 As PassValue, Marginal_FE & 8 As MarginalValue  From PSACRN Where ParentID in (@TestIDs) ) As A ";

            // Per-type query for PS ACR-F, read from the PSACRF table. It has four single pairs
            // per head, bits 1 to 8, and DH rows from the _NE columns and RH rows from the _FE
            // columns. Each branch writes 8 As TestTypeID, matching the short-query ID, so
            // AttenuationOrder leaves these rows at 8 and anything keyed on TestTypeID keeps them
            // apart from PS ACR-N rows.
            SubTestQueryPSACRF = "Select  TestID,TestTypeID,TestType,PairID,Pair,HeadTypeID,HeadType,WorstCaseValue,Limit,Margin,WorstOverallValue,"
                + "WorstOverallLimit,WorstOverallMargin, Convert(Decimal(10,1),substring(WorstOverallValue,1,Charindex('d',WorstOverallValue)-1))  "
                + "As WorstValue, Convert(Decimal(10,1),substring(Margin,1,Charindex('d',Margin)-1))  As MarginValue, PassValue,MarginalValue,"
                + "Case When PassValue=0 And MarginalValue=0 Then 'Pass' When PassValue=0 And MarginalValue<>0 Then '*Pass' When PassValue<>0 "
                + "And MarginalValue<>0 Then '*Fail' Else 'Fail' End As Result, Case When TestTypeID=1 then 3 When TestTypeID=3 then 1 else "
                + "TestTypeID End As AttenuationOrder  from (   Select ParentID as TestID, 8 As TestTypeID, 'PS ACR-F' As TestType, "
                + "0 As PairID, '7,8' As Pair, 0 As HeadTypeID, 'DH' As HeadType,"
                +
                "  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE1)/10)) + 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE1)/10) - "
                + "Convert(Decimal(10,1),Convert(decimal,Limit_NE1)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_NE1)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 1, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE1)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_NE1)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE1)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_NE & 1 As PassValue, Marginal_NE & 1 As MarginalValue  From PSACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 8 As TestTypeID, 'PS ACR-F' As TestType, 1 As PairID, '3,6' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 2, 1, "")
                + "Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,Limit_NE2)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE2)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_NE2)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 2, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE2)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_NE2)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE2)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_NE & 2 As PassValue, Marginal_NE & 2 As MarginalValue  From PSACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 8 As TestTypeID, 'PS ACR-F' As TestType, 2 As PairID, '5,4' As Pair,0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 3, 1, "")
                + "Convert(nvarchar,"
                + "Convert(Decimal(10,1),Convert(decimal,Limit_NE3)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE3)/10) - "
                + "Convert(Decimal(10,1),Convert(decimal,Limit_NE3)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_NE3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 3, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE3)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_NE3)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE3)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_NE & 4 As PassValue, Marginal_NE & 4 As MarginalValue  From PSACRF Where ParentID in (@TestIDs)"
                + "  Union All  Select ParentID as TestID, 8 As TestTypeID, 'PS ACR-F' As TestType, 3 As PairID, '1,2' As Pair, 0 As HeadTypeID, "
                + "'DH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_NE4)/10)) "
                + "+ 'dB' As Limit,Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_NE4)/10) - "
                + "Convert(Decimal(10,1),Convert(decimal,Limit_NE4)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_NE4)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 4, 1, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_NE4)/10))  + 'dB'  As WorstOverallLimit,  "
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_NE4)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_NE4)/10))  + 'dB' As WorstOverallMargin, "
                + "  Pass_NE & 8 As PassValue, Marginal_NE & 8 As MarginalValue  From PSACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 8 As TestTypeID, 'PS ACR-F' As TestType, 0 As PairID, '7,8' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE1)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE1)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE1)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_FE1)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 1, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE1)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_FE1)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE1)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_FE & 1 As PassValue, Marginal_FE & 1 As MarginalValue  From PSACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 8 As TestTypeID, 'PS ACR-F' As TestType, 1 As PairID, '3,6' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE2)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE2)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE2)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_FE2)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 2, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE2)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_FE2)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE2)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_FE & 2 As PassValue, Marginal_FE & 2 As MarginalValue  From PSACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 8 As TestTypeID, 'PS ACR-F' As TestType, 2 As PairID, '5,4' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(1, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE3)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE3)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE3)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_FE3)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 3, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE3)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_FE3)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE3)/10))  + 'dB' As WorstOverallMargin,  "
                + " Pass_FE & 4 As PassValue, Marginal_FE & 4 As MarginalValue  From PSACRF Where ParentID in (@TestIDs)  "
                + "Union All  Select ParentID as TestID, 8 As TestTypeID, 'PS ACR-F' As TestType, 3 As PairID, '1,2' As Pair, 1 As HeadTypeID, "
                + "'RH' As HeadType,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10)) +'dB' + ' @ ' +  "
                + GetFrequencyString(1, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE4)/10)) "
                + "+ 'dB' As Limit,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_FE4)/10) - Convert(Decimal(10,1),"
                + "Convert(decimal,Limit_FE4)/10)) + 'dB' As Margin,  Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,"
                + "WorstCase_FE4)/10)) +'dB' + ' @ ' +   "
                + GetFrequencyString(2, 4, 2, "")
                + "Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCaseLimit_FE4)/10))  + 'dB'  As WorstOverallLimit,  Convert(nvarchar,Convert(Decimal(10,1),"
                + "Convert(decimal,WorstCase_FE4)/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_FE4)/10))  + 'dB' "
                + "As WorstOverallMargin,   Pass_FE & 8 As PassValue, Marginal_FE & 8 As MarginalValue  From PSACRF Where ParentID in "
                + "(@TestIDs) ) As A ";

            #region TDNEXT
            // Per-type TD NEXT query: one branch per test on [NEXT], with TestTypeID 9, PairID 0,
            // an empty Pair and the DH head. Limit, Margin and every value column are empty
            // strings, and GetFrequencyString is not called; only bit 1 of Pass_NE and Marginal_NE
            // feeds the Result label. The inner select lists Limit and Margin before
            // WorstCaseValue, unlike the other queries; the outer select accepts this because it
            // picks columns by name. One [NEXT] row gives one row here, against twelve in
            // SubTestQueryNEXT.
            SubTestQueryTDNEXT = "Select  TestID,TestTypeID,TestType,PairID,Pair,HeadTypeID,HeadType,WorstCaseValue,Limit,Margin,"
                + "WorstOverallValue,WorstOverallLimit,WorstOverallMargin, Convert(Decimal(10,1),substring(WorstOverallValue,1,"
                + "Charindex('d',WorstOverallValue)-1))  As WorstValue, Convert(Decimal(10,1),substring(Margin,1,Charindex('d',Margin)-1))  "
                + "As MarginValue, PassValue,MarginalValue,Case When PassValue=0 And MarginalValue=0 Then 'Pass' When PassValue=0 "
                + "And MarginalValue<>0 Then '*Pass' When "
                + "PassValue<>0 And MarginalValue<>0 Then '*Fail' Else 'Fail' End As Result, Case When TestTypeID=1 then 3 When "
                + "TestTypeID=3 then 1 else TestTypeID End As AttenuationOrder  from "
                + "(   Select ParentID as TestID, 9 As TestTypeID, 'TD NEXT' As TestType, 0 As PairID, '' As Pair, 0 As "
                + "HeadTypeID, 'DH' As HeadType,  '' As Limit,  '' As Margin,  '' As WorstCaseValue, '' As WorstOverallValue ,  "
                + "'' As WorstOverallLimit,  '' As WorstOverallMargin,   Pass_NE & 1 As PassValue, Marginal_NE & 1 As MarginalValue  "
                + "from [NEXT] Where ParentID in (@TestIDs) ) As A ";
            #endregion

            #region TD Return Loss
            // Per-type TD Return Loss query: the same single-branch shape as SubTestQueryTDNEXT,
            // but on RtnLoss with TestTypeID 10 and the display name TD Return Loss. It reads only
            // bit 1 of Pass_NE and Marginal_NE, so the RH columns and the other pairs of an
            // RtnLoss row do not affect its label. For example, Pass_NE = 3 gives PassValue 1, and
            // with Marginal_NE = 0 the row shows 'Fail'.
            SubTestQueryTDReturnLoss = "Select  TestID,TestTypeID,TestType,PairID,Pair,HeadTypeID,HeadType,WorstCaseValue,Limit,Margin,"
                + "WorstOverallValue,WorstOverallLimit,WorstOverallMargin, Convert(Decimal(10,1),substring(WorstOverallValue,1,"
                + "Charindex('d',WorstOverallValue)-1))  As WorstValue, Convert(Decimal(10,1),substring(Margin,1,Charindex('d',Margin)-1))  "
                + "As MarginValue, PassValue,MarginalValue,Case When PassValue=0 And MarginalValue=0 Then 'Pass' When PassValue=0 "
                + "And MarginalValue<>0 Then '*Pass' When "
                + "PassValue<>0 And MarginalValue<>0 Then '*Fail' Else 'Fail' End As Result, Case When TestTypeID=1 then 3 When "
                + "TestTypeID=3 then 1 else TestTypeID End As AttenuationOrder  from "
                + "(   Select ParentID as TestID, 10 As TestTypeID, 'TD Return Loss' As TestType, 0 As PairID, '' As Pair, 0"
                + " As HeadTypeID, 'DH' As HeadType,  '' As Limit,  '' As Margin,  '' As WorstCaseValue, "
                + "'' As WorstOverallValue ,  '' As WorstOverallLimit,  '' As WorstOverallMargin,   Pass_NE & 1 As PassValue, Marginal_NE & 1 As MarginalValue  "
                + "From RtnLoss Where ParentID in (@TestIDs) ) As A ";
            #endregion

            // Per-type queries, indexed to line up with the short-query IDs. The position is the
            // ID minus one: NEXT at 0, Return Loss at 1, Insertion Loss at 2, on through PS ACR-F
            // at 7. The last two slots hold SubTestQueryTDNEXT and SubTestQueryTDReturnLoss. The array
            // stores the string references current at this moment. Assigning a new text to any of
            // these fields later does not change what the array returns. Adding a test type means
            // appending here in the same ID order, or every later index shifts.
            SubTestQueries = new string[]{ SubTestQueryNEXT, SubTestQueryReturnLoss, SubTestQueryInsertionLoss, SubTestQueryACRN,
                                             SubTestQueryACRF, SubTestQueryPSNEXT, SubTestQueryPSACRN, SubTestQueryPSACRF, SubTestQueryTDNEXT,
                                             SubTestQueryTDReturnLoss};
        }
        
    }
}

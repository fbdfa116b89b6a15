/*
 * Builds SQL query text for sub-test results by string concatenation. GetQuery turns a five-part
 * pipe-separated description into one SELECT per head-type and pair combination, joined with UNION
 * ALL. GetFrequencyString supplies the CASE expression that formats a stored frequency index as
 * MHz inside those SELECTs. CreatePairDataSummary1Query builds a separate summary SELECT over an
 * inner query, using CASE chains to pick the worst pair and its value. The placeholders @TestIDs
 * and @FromQuery are left in the returned text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANTATOR
{
    partial class SubTestQueryHelper
    {
        public static string GetQuery(string desc)
        {
            // Stays empty unless desc is non-null and splits into exactly five parts.
            string query = "";


            if (desc != null)
            {
                string strAssembleUnion = " Union All ";
                string[] Temp1 = desc.Split('|');
                // Part 0 is the TestTypeID, part 1 the table name, part 2 the TestType text, part
                // 3 the pair names and part 4 the head types, with both lists separated by ';'.
                if (Temp1.Count() == 5)
                {
                    string[] NEs = Temp1[4].Split(';');
                    string[] FEs = Temp1[3].Split(';');

                    foreach (string NE in NEs)
                    {
                        // Only "DH" maps to the NE column family and HeadTypeID 0. Any other head
                        // name reads the FE columns with HeadTypeID 1.
                        string HeadType = (NE == "DH" ? "NE" : "FE");
                        // Pair numbering restarts at 1 for each head type, so column suffixes and
                        // bit positions follow the order of pairs in part 3.
                        int count = 1;
                        foreach (string FE in FEs)
                        {
                            query += " Select ParentID as TestID, " + Temp1[0] + " As TestTypeID, '" + Temp1[2] + "' As TestType, " + (count - 1) + " As PairID, '" + FE + "' As Pair, " + (NE == "DH" ? 0 : 1) + " As HeadTypeID, '" + NE + "' As HeadType, ";
                            // Stored values are in tenths of a dB. For example, dB_NE2 = 235 gives
                            // "23.5dB", then " @ " and the frequency text are appended to form
                            // WorstCaseValue.
                            query += " Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_" + HeadType + "" + count + ")/10)) +'dB' + ' @ ' + ";

                            query += GetFrequencyString(1, count, (NE == "DH" ? 1 : 2));

                            query += " Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,Limit_" + HeadType + "" + count + ")/10)) + 'dB' As Limit, "; 
                            // The margin is the value minus the limit, both scaled the same way.
                            // For example, 23.5 − 20.0 gives "3.5dB".
                            query += " Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,dB_" + HeadType + "" + count + ")/10) - Convert(Decimal(10,1),Convert(decimal,Limit_" + HeadType + "" + count + ")/10)) + 'dB' As Margin, ";

                            query += " Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_" + HeadType + "" + count + ")/10)) +'dB' + ' @ ' +   ";

                            query += GetFrequencyString(2, count, (NE == "DH" ? 1 : 2));

                            query += " Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_" + HeadType + "" + count + ")/10))  + 'dB'  As WorstOverallLimit, ";
                            query += " Convert(nvarchar,Convert(Decimal(10,1),Convert(decimal,WorstCase_" + HeadType + "" + count + ")/10) - Convert(Decimal(10,1),Convert(decimal,WorstCaseLimit_" + HeadType + "" + count + ")/10))  + 'dB' As WorstOverallMargin,  ";
                            // Each pair owns one bit of the Pass and Marginal masks. For count = 3
                            // the mask is 1 << 2 = 4, so a nonzero result means that pair's flag
                            // is set.
                            query += " Pass_" + HeadType + " & " + (1 << (count - 1)) + " As PassValue, Marginal_" + HeadType + " & " + (1 << (count - 1)) + " As MarginalValue ";

                            query += " from " + Temp1[1] + " Where ParentID in (@TestIDs) ";

                            ++count;

                            // Every SELECT is followed by the separator, and the trailing one is
                            // cut off after the loops.
                            query += strAssembleUnion;
                        }
                    }
                    if (query.EndsWith(strAssembleUnion))
                    {
                        query = query.Remove(query.Length - strAssembleUnion.Length);
                    }
                }
            }
            return query;
        }

        /// <summary>
        /// FreqType 1 reads the Freq_ columns and outputs WorstCaseValue, while any other value
        /// reads WorstCaseFreq_ and outputs WorstOverallValue. A non-empty ColumnNamePrefix
        /// replaces the whole column base, including the NE/FE part, and FreqNumber is still
        /// appended.
        /// </summary>
        private static string GetFrequencyString(int FreqType, int FreqNumber, int NEFE, string ColumnNamePrefix="")
        {
            if (FreqType == 1)
            {
                string HeadType = (NEFE == 1 ? "NE" : "FE");
                string MEASBASE = ColumnNamePrefix=="" ? "Freq_" + HeadType : ColumnNamePrefix;
                if (NEFE == 1)
                {
                    // The index is mapped piecewise to kHz and then divided by 1000. Below 200 the
                    // formula is i*150+1000, so 100 gives 16.0MHz. Up to 475 it is
                    // (i-200)*250+31000, so 200 gives 31.0MHz. Up to 775 it is (i-476)*500+100000,
                    // and above that it is (i-776)*1000+250000, so 776 gives 250.0MHz.
                    return " Case WHEN " + MEASBASE + "" + FreqNumber + "<200 THEN "
                    + " Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),(  " + MEASBASE + "" + FreqNumber + "  * 150)+1000)/1000))  "
                    + "WHEN " + MEASBASE + "" + FreqNumber + "<476 THEN "
                    + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),( " + MEASBASE + "" + FreqNumber + " -200) * 250 + 31000)/1000))  "
                    + "WHEN " + MEASBASE + "" + FreqNumber + "<776 THEN "
                    + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),( " + MEASBASE + "" + FreqNumber + "-476) * 500 + 100000)/1000))  "
                    + "ELSE "
                    + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),( " + MEASBASE + "" + FreqNumber + "-776) * 1000 + 250000)/1000))  "
                    + "END + 'MHz' As WorstCaseValue,  ";
                }
                else
                {
                    // The FE branch emits the same mapping as the NE branch; only the spacing
                    // differs.
                    return " Case WHEN  " + MEASBASE + "" + FreqNumber + "<200 THEN "
                         + " Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),(  " + MEASBASE + "" + FreqNumber + "  * 150)+1000)/1000))  "
                         + "WHEN  " + MEASBASE + "" + FreqNumber + "<476 THEN "
                         + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),( " + MEASBASE + "" + FreqNumber + " -200) * 250 + 31000)/1000))  "
                         + "WHEN  " + MEASBASE + "" + FreqNumber + "<776 THEN "
                         + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),( " + MEASBASE + "" + FreqNumber + "-476) * 500 + 100000)/1000))  "
                         + "ELSE "
                         + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),( " + MEASBASE + "" + FreqNumber + "-776) * 1000 + 250000)/1000))  "
                         + "END + 'MHz' As WorstCaseValue,  ";
                }
            }
            else
            {
                string HeadType = (NEFE == 1 ? "NE" : "FE");
                string MEASBASE = ColumnNamePrefix=="" ? "WorstCaseFreq_" + HeadType : ColumnNamePrefix;
                if (NEFE == 1)
                {
                    return " Case WHEN  " + MEASBASE + "" + FreqNumber + " <200 THEN "
                    + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),(  " + MEASBASE + "" + FreqNumber + "  * 150)+1000)/1000))  "
                    + "WHEN   " + MEASBASE + "" + FreqNumber + " <476 THEN "
                    + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),(  " + MEASBASE + "" + FreqNumber + " -200) * 250 + 31000)/1000))  "
                    + "WHEN   " + MEASBASE + "" + FreqNumber + " <776 THEN "
                    + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),(  " + MEASBASE + "" + FreqNumber + " -476) * 500 + 100000)/1000))  "
                    + "ELSE "
                    + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),(  " + MEASBASE + "" + FreqNumber + " -776) * 1000 + 250000)/1000))  "
                    + "END + 'MHz' As WorstOverallValue,  ";
                }
                else
                {
                    return " Case WHEN   " + MEASBASE + "" + FreqNumber + " <200 THEN "
                         + " Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),(  " + MEASBASE + "" + FreqNumber + "  * 150)+1000)/1000))  "
                         + "WHEN   " + MEASBASE + "" + FreqNumber + " <476 THEN "
                         + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),(  " + MEASBASE + "" + FreqNumber + " -200) * 250 + 31000)/1000))  "
                         + "WHEN   " + MEASBASE + "" + FreqNumber + " <776 THEN "
                         + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),(  " + MEASBASE + "" + FreqNumber + " -476) * 500 + 100000)/1000))  "
                         + "ELSE "
                         + "Convert(nvarchar,Convert(Decimal(10,1),Convert(Decimal(10,1),(  " + MEASBASE + "" + FreqNumber + " -776) * 1000 + 250000)/1000))  "
                         + "END + 'MHz' As WorstOverallValue,  ";
                }
            }
        }

        /// <summary>
        /// ValidPairs must be non-null and non-empty, because ValidPairs[0] is read on both paths.
        /// AddLimit only adds the Limit column to the output.
        /// </summary>
        public static string CreatePairDataSummary1Query(string[] ValidPairs,bool AddLimit=false)
        {
            // The Worst Case Pair CASE opens with Headroom rows mapped to an empty name.
            string SQL = "SELECT TestID, '1' As SummaryID, TestTypeID, TestType , ResultValue, " + (AddLimit ? "Limit, " : "") + " CASE WHEN TestType='Headroom' THEN ''";
            string DataName1 = "PairName, PairValue";
            // Splitting "Length," yields "Length" and an empty string. This gives one pass
            // restricted to Length rows that picks the smallest value, and one unrestricted pass
            // that picks the largest.
            string DataNames2 = "Length,";
            if (ValidPairs.Length == 1)
            {
                // With one pair there is nothing to compare, so that pair is the answer for every
                // non-Headroom row.
                SQL += " ELSE '" + ValidPairs[0] + "'" + " "
                + " END AS [Worst Case Pair], [" + ValidPairs[0] + "]" + " "
                + " AS [Worst Case Value] ";
            }
            else
            {
                // The first outer pass (PairName) emits the pair name as a literal, and the second
                // (PairValue) emits the pair's column. This produces two parallel CASE expressions
                // with the same WHEN conditions.
                string[] DataNameList = DataName1.Split(",".ToCharArray());
                foreach (string DataName in DataNameList)
                {
                    string[] DataName2List = DataNames2.Split(",".ToCharArray());
                    foreach (string DataName2 in DataName2List)
                    {

                        int m = 0;
                        foreach (string ValidPairsStr in ValidPairs)
                        {
                            if (DataName2 != "")
                                SQL += " WHEN TestType='" + DataName2 + "' ";
                            else
                                SQL += " WHEN ";

                            // The literal is quoted, while the column is bracketed so its cell
                            // value is returned.
                            string tmp = (DataName == "PairName" ? "'" + ValidPairsStr + "'" : "[" + ValidPairsStr + "]");

                            foreach (string ValidPairsStr2 in ValidPairs)
                            {
                                if (ValidPairsStr2 == ValidPairsStr)
                                    continue;
                                // The Length pass already opens with a TestType test, so every
                                // comparison needs AND. In the unrestricted pass the first
                                // comparison follows WHEN directly, and m counts the comparisons
                                // already added.
                                if (DataName2 != ""||m>0) SQL += "  AND  "; //and
                                string equal = (DataName2 != "" ? " <= " : " >= ");
                                // Compares the text before the first space of each cell as
                                // Decimal(10,2). A pair wins when it beats every other pair, and
                                // on ties the earlier WHEN matches first.
                                SQL += " Convert(Decimal(10,2), SUBSTRING([" + ValidPairsStr + "], 0, CHARINDEX(' ', [" + ValidPairsStr + "], 0))) "
                                                + equal + " Convert(Decimal(10,2), SUBSTRING( [" + ValidPairsStr2 + "], 0, CHARINDEX(' ',  [" + ValidPairsStr2 + "], 0))) ";
                                ++m;
                            }
                            SQL += " THEN " + tmp + " ";
                            // The reset makes the next pair's comparison chain start without a
                            // leading AND.
                            m = 0;
                        }
                        if (DataName2 != "")
                        {
                            // After the Length WHENs, Headroom rows get an empty name or the [7,8]
                            // column. For PairName this repeats the opening Headroom case.
                            string CLParam = DataName=="PairName"?"''":"[7,8]";
                            SQL += "  WHEN TestType='Headroom' Then " + CLParam;
                        }
                        else
                        {
                            // Closing the PairName pass ends the first CASE and opens the second,
                            // which the PairValue pass fills. That CASE falls back to the first
                            // pair's column.
                            string CLParam = DataName=="PairName"?" ELSE '' END AS [Worst Case Pair], CASE " : " ELSE [" + ValidPairs[0] + "] END" + " AS [Worst Case Value] ";
                            SQL += CLParam;
                        }
                    }
                }
            }

            // Rows come from the caller's inner query, with TestTypeID 6 excluded.
            SQL += " from (@FromQuery) As A  Where TestTypeID<>6 And TestID in (@TestIDs) ";
            return SQL;
        }

    }
}

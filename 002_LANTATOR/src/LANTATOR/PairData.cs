/*
 * Holds one test's per-pair measurements and turns them into summary, table and report rows. parse
 * reads the readings, limit, pass and marginal from a byte buffer; ParseTestData reads them from a
 * DataRow, and FillRowData writes them back. Both parse and ParseTestData size the readings by
 * MaxPairs, so it must be set first. initPairStrings maps the model's pair labels into sPairs and
 * counts the labelled pairs, then initSummaryData finds the worst labelled reading and fills
 * uData. getPairDataStrings, getBriefReport and getReportData format these values, converting
 * tenths to meters or feet according to Utilities.bIsFeet.
 */
using System;
using System.Collections;
using System.Data;

namespace LANTATOR
{
    public class PairData
    {
        byte maxPairs = 0, validPairs = 0;       // maxPairs is set to the models maximum pairs value
        int testType = 0;               // validPairs contains the count of pairs in the pair data
        string unitStr;
        public Summary uData = new Summary();    // structure to hold summary values for report generation
        public string[] sPairs = new string[14];                 // sParis holds the strings for a given pairs data
        /// <summary>
        /// Raw per-pair readings in tenths of a unit, one per pair slot; value[i] belongs to label
        /// sPairs[i + 1].
        /// </summary>
        short[] value;
        /// <summary>
        /// Limit in tenths of a unit; zero means the test has no limit, which turns off limit,
        /// margin and result output in the report methods.
        /// </summary>
        short limit;
        ushort pass, marginal;
        
        public byte MaxPairs { get { return maxPairs; } set { maxPairs = value; } }
        public byte ValidPairs { get { return validPairs; } set { validPairs = value; } }
        public int TestType { get { return testType; } set { testType = value; } }
        public string UnitStr { get { return unitStr; } set { unitStr = value; } }
        /// <summary>
        /// Formats the limit by dividing tenths, e.g. 1000 gives "100.0", or "328.1" for a DC meter
        /// test in feet; a zero limit gives a single space.
        /// </summary>
        public string sLimit()
        {
            if (limit == 0)
                return " ";
            else if (testType == (int)Summary.TYPE.DCMETER)
            {
                if (Utilities.bIsFeet)
                    return ((double)(limit / 10.0 * 3.2808001041412354)).ToString("0.0");
                else
                    return ((double)(limit / 10.0)).ToString("0.0");
            }
            else
                return ((double)(limit / 10.0)).ToString("0.0");
        }
        /// <summary>
        /// Collapses pass to 0 when it is zero and to 1 for any other value.
        /// </summary>
        public ushort testResult { get { if (pass == 0) return 0; else return 1; } }
        public string GetResult { get { return Utilities.testResult(pass, marginal); } }
        public string[] SPairs { get { return sPairs; } set { sPairs = value; } }
        public PairData() {  }

        /// <summary>
        /// Builds sPairs from the model's label list, where a null slot marks a pair the test
        /// skips, and adds the count of labelled slots to validPairs. An unknown test name sets
        /// only the limit label.
        /// </summary>
        public void initPairStrings(string[] sPairStrs, string sTestType)
        {
            sPairs[0] = Utilities.TS.sLimit;         //Pairs string array needs "Limit:" in first element
            switch (sTestType)
            {
                // For PoE only the second and fourth slots are taken from the input, so at most
                // two pairs are counted.
                case "Twisted Pair - PoE":
                    sPairs[1] = null;
                    sPairs[2] = sPairStrs[1];
                    sPairs[3] = null;
                    sPairs[4] = sPairStrs[3];
                    for (int i = 0; i < MaxPairs; i++)                  // count the number of valid pairs in given test
                    {
                        if (sPairs[i + 1] != null)
                            validPairs++;
                    }
                    break;
                // Each non-null input slot is labelled "Cx", but validPairs is set to exactly 1
                // regardless of how many slots were labelled.
                case "Coaxial Cable":
                    for (int i = 0; i < MaxPairs; i++)
                    {
                        if (sPairStrs[i] != null)
                            sPairs[i + 1] = "Cx";
                    }
                    validPairs = 1;
                    break;
                case "Twisted Pair":
                    for (int i = 0; i < MaxPairs; i++)
                    {
                        sPairs[i + 1] = sPairStrs[i];                 //Pairs string array needs "Limit:" in first element, so tests start at
                        if (sPairs[i + 1] != null)                    //element 1.  Per the documentation, a null sPair[] element means the
                            validPairs++;                           //pair to be skipped in the sPairStrs array
                    }
                    break;
                default:
                    break;
            }
        }
        // calculate the test value and pair # for the worst case 
        public void initSummaryData(uint autoTestVec)
        {
            // testType is used as a bit mask here; when its bits are clear in the auto-test mask,
            // uData is left untouched.
            if (((autoTestVec & (uint)testType)) == 0)  // check for test included in auto test mask parameter
                return;
            // A DC meter test reports the shortest reading as worst case; every other type reports
            // the largest.
            bool bShortCheck = (testType == (int)Summary.TYPE.DCMETER);
            float conversionFactor = 1.0f;
            if (Utilities.bIsFeet && (testType == (int)Summary.TYPE.DCMETER || testType == (int)Summary.TYPE.LENGTH))   // unit conversions
            {
                conversionFactor = 3.2808F;
            }

            // Starting at the opposite extreme lets the first labelled reading replace it; if no
            // slot is labelled, Pair stays empty and the extreme itself is converted.
            short calc;
            if (bShortCheck)
                calc = Int16.MaxValue;
            else
                calc = Int16.MinValue;
            int count = 0;
            string sPairTemp = String.Empty;
            foreach (short val in value)
            {
                // count is incremented first so it indexes sPairs from 1, skipping the limit
                // label; readings under null labels are ignored.
                count++;
                if (sPairs[count] != null)
                {
                    if (bShortCheck)
                    {
                        if (val < calc)
                        {
                            sPairTemp = sPairs[count];
                            calc = val;
                        }
                    }
                    else
                    {
                        if (val > calc)
                        {
                            sPairTemp = sPairs[count];
                            calc = val;
                        }
                    }
                }
            }
            uData.Pair = sPairTemp;
            // Converts tenths to units and rounds to one decimal, e.g. 123 in feet gives 123 *
            // 3.2808 / 10 = 40.35, stored as 40.4.
            uData.Value = Decimal.Round((decimal)(float)(calc * conversionFactor / 10.0f), 1);
            uData.Limit = Decimal.Round((decimal)(float)(limit * conversionFactor / 10.0f), 1);
            // Margin is only written when a limit exists, so with a zero limit it keeps its
            // previous value.
            if (uData.Limit != 0)
                uData.Margin = Decimal.Round((decimal)(uData.Limit - uData.Value), 1);
            // Only the DC meter test sets its unit string here; other types keep whatever was
            // assigned through UnitStr.
            if (TestType == (int)Summary.TYPE.DCMETER)
                if (Utilities.bIsFeet)
                    unitStr = "ft.";
                else
                    unitStr = "m.";
        }
        /// <summary>
        /// Builds one three-column row per labelled pair: label, reading text and result text. The
        /// array has validPairs rows, so validPairs must equal the number of non-null labels in the
        /// first maxPairs slots; otherwise rows stay null or indexing fails.
        /// </summary>
        public string[][] getPairDataStrings()
        {
            int ROW = 3;
            // 2D string array which contains the pair data illustrated as follows
            // format for strings is  ( [pair data or coax length][pair string][test value][units](RoundResult))
            //              ROW1           |(1)|   |  pair1  |     |  0.0  |     |units|    result1
            //              ROW2           |(1)|   |  pair2  |     |  0.0  |     |units|    result2
            //              ROW3           |(1)|   |  pair3  |     |  0.0  |     |units|    result3
            //              ROW4           |(1)|   |  pair4  |     |  0.0  |     |units|    result4    ( the result strings are used for Pair Qualification only )         
            string[][] sPairData = new string[validPairs][];
            // A coax length test yields a single row from the first reading and the overall
            // result, with no unit conversion.
            if (testType == (int)(Summary.TYPE.COAXLENGTH))
            {
                sPairData[0] = new string[ROW];
                sPairData[0][0] = sPairs[1];
                sPairData[0][1] = ((float)(value[0] / 10.0F)).ToString("0.0");
                sPairData[0][2] = Utilities.testResult(pass, marginal);  
                return sPairData;
            }
            // i packs rows densely while ndx walks every slot, so a skipped null slot leaves no
            // gap in sPairData.
            int i = -1;
            for (int ndx = 0; ndx < maxPairs; ndx ++)
            {
                if (SPairs[ndx + 1] == null)
                    continue;
                else
                {
                    i++;
                    sPairData[i] = new string[ROW];
                    sPairData[i][0] = sPairs[ndx + 1];               // skip first element in table which is Limit:

                    // format sPairData for conversions 
                    if (TestType == (int)Summary.TYPE.DCMETER)
                        if (Utilities.bIsFeet)
                        {
                            // DC meter readings are converted to feet here and unitStr is updated,
                            // which getReportData depends on because it reads unitStr after
                            // calling this method.
                            sPairData[i][1] = ((float)(value[ndx] / 10.0F * 3.2808001041412355F)).ToString("0.0");
                            unitStr = "ft.";
                        }
                        else
                        {
                            sPairData[i][1] = ((float)(value[ndx] / 10.0F)).ToString("0.0");
                            unitStr = "m.";

                        }
                    else
                        sPairData[i][1] = ((float)(value[ndx] / 10.0F)).ToString("0.0");

                    // The per-pair result is given the slot index rather than the packed row
                    // index, plus a flag for a missing limit.
                    sPairData[i][2] = Utilities.testResultPair(pass, marginal, ndx, limit == 0);
                }
            }
            return sPairData;
        }

        /// <summary>
        /// Reads maxPairs readings followed by limit, pass and marginal, each two bytes passed
        /// through swapBytes into a scratch buffer. It returns the index just past them; with 4
        /// pairs it advances by 14 bytes.
        /// </summary>
        public int parse(byte[] testData, int Index)
        {
            byte[] shortval = new byte[4];
            value = new short[maxPairs];
            for (int i = 0; i < maxPairs; i++)
            {
                Utilities.swapBytes(shortval, testData, Index);
                value[i] = BitConverter.ToInt16(shortval, 0);
                Index += 2;
            }
            Utilities.swapBytes(shortval, testData, Index);       // limit
            limit = BitConverter.ToInt16(shortval, 0);
            Index += 2;
            Utilities.swapBytes(shortval, testData, Index);       // pass
            pass = BitConverter.ToUInt16(shortval, 0);
            Index += 2;
            Utilities.swapBytes(shortval, testData, Index);       // marginal
            marginal = BitConverter.ToUInt16(shortval, 0);
            Index += 2;
            return Index;
        }
        /// <summary>
        /// Writes TestID to column 1, readings from column 2 onward, then limit, pass and marginal
        /// to the next three columns; ParseTestData reads readings back from the same positions.
        /// </summary>
        public void FillRowData(ref DataRow row, int TestID)
        {
            int Index = 1;
            row[1] = TestID;
            for (int i = 0; i < maxPairs; i++, Index++)
                row[Index + 1] = value[i];
            row[Index + 1] = limit;
            row[Index + 2] = (short)pass;       // stored as shorts to accomodate SQL Server
            row[Index + 3] = (short)marginal;
        }
        /// <summary>
        /// Reads readings by position from column 2, and the other three values by column name, so
        /// the row must have Limit, Pass and Marginal columns. Pass and marginal are unboxed as
        /// short, matching how FillRowData stores them, then reinterpreted as ushort.
        /// </summary>
        public void ParseTestData(DataRow row)
        {
            value = new short[maxPairs];
            for (int i = 2, j = 0; j < maxPairs; j++, i++)
                value[j] = (short)row[i];
            limit = (short)row["Limit"];
            pass = (ushort)(short)row["Pass"];
            marginal = (ushort)(short)row["Marginal"];
        }

        /// <summary>
        /// Returns the largest reading and sets pair to the label at count + 1. Readings of zero or
        /// less never win, so when every reading is non-positive it returns 0 and leaves pair
        /// unchanged; null labels are not skipped.
        /// </summary>
        private short getLongest(ref string pair)
        {
            short longest = 0;
            int count = 0;
            foreach (short length in value)
            {
                if (length > longest)
                {
                    pair = sPairs[count + 1];
                    longest = length;
                }
                count++;
            }
            return longest;
        }      

        /// <summary>
        /// Get the shortest value of all pairs
        /// </summary>
        /// <returns></returns>
        public short getLength()  
        {

            // An empty value array returns short.MaxValue unchanged.
            short shortest = short.MaxValue;
            foreach (short length in value)
            {
                if (length < shortest)
                    shortest = length;
            }           
            return shortest;
        }
        /// <summary>
        /// Takes the same minimum as getLength() and converts it from tenths to meters, or to feet
        /// when feet are selected; e.g. 250 gives 25.0, or about 82.02.
        /// </summary>
        public double getLength(int div)
        {
            short shortest = short.MaxValue;
            foreach (short length in value)
            {
                if (length < shortest)
                    shortest = length;
            }
            if (Utilities.bIsFeet)
                return shortest / 10.0F * 3.2808001041412354;
            else
                return shortest / 10.0F;
        }

        public ArrayList getHeader()
        {
            // Appends every sPairs element, including the limit label and null slots, so the
            // default 14-element array yields 15 entries.
            ArrayList header = new ArrayList(10);
            header.Add("Test");
            foreach (string s in SPairs)
                header.Add(s);
            return header;
        }

        // member function overloads for brief report data
        public ArrayList getBriefReport()
        {
            ArrayList al = new ArrayList(8);
            // Relies on uData filled by initSummaryData; the result column shows N/A when there is
            // no limit.
            al.Add(Utilities.formatTestName(TestType));
            if (limit == 0)
                al.Add(MainForm.TS.sNA);
            else
                al.Add(GetResult);
            al.Add(uData.Value.ToString("0.0") + ' ' + unitStr);
            // Coax rows keep the same width by padding the pair, limit and margin columns with
            // N/A.
            if (TestType == (int)(Summary.TYPE.COAXLENGTH))
            {
                al.Add(string.Empty);
                al.Add(MainForm.TS.sNA);
                al.Add(MainForm.TS.sNA);
                al.Add(MainForm.TS.sNA);
                return al;
            }
            al.Add(string.Empty);    
            al.Add(uData.Pair);
            if (limit != 0)
            {
                al.Add(uData.Limit.ToString("0.0") + ' ' + unitStr);
                al.Add(uData.Margin.ToString("0.0") + ' ' + unitStr);
            }
            return al;
        }

        // member function overloads for Excel report data
        public ArrayList getReportData()
        {
            ArrayList al = new ArrayList(8);
            al.Add(Utilities.formatTestName(TestType));
            // Called before unitStr is read below, since it may set the DC meter unit string.
            string[][] pairData = getPairDataStrings();

            foreach (string[] s in pairData)
                al.Add(s[1] + ' ' + unitStr);            
            if (TestType == (int)(Summary.TYPE.COAXLENGTH))
            {
                al.Add(GetResult);
                return al;
            }
            // Without a limit the limit cell is blank and the result is N/A; with one, the limit
            // is shown as an upper bound followed by the result.
            if (limit == 0)
            {
                al.Add(" ");
                al.Add("N/A");
            }
            else
            {
                al.Add("< " + sLimit() + ' ' + unitStr);
                al.Add(GetResult);
            }
            return al;
        }
    }
}

/*
 * Holds propagation delay and delay skew results for up to four pairs. parse reads them from a
 * byte buffer, FillRowData and ParseTestData move them to and from a DataRow, and the string and
 * report methods format them as "x.x ns". initPairStrings must run first, because it sets the pair
 * names and validPairs that the formatting methods use to skip and size rows. initSummaryData
 * fills uData and uSkewData with the largest delay and skew among the named pairs, and the brief
 * reports read those values.
 */
using System;
using System.Collections;

namespace LANTATOR {
    public class DELAY_DATA
    {        
        private const int MAX_PAIRS = 4;
        private const string unit = "ns";
        /// <summary>
        /// 1&lt;&lt;9 is 512, the bit that initSummaryData looks for in the auto-test vector.
        /// </summary>
        private const int testType = 1<<9;
        
        private byte maxPairs = MAX_PAIRS;
        private byte validPairs = 0;
        /// <summary>
        /// Delay and skew values are in tenths of a nanosecond; index ii belongs to the pair named
        /// in sPairs[ii+1].
        /// </summary>
        private short[] delay = new short[MAX_PAIRS];
        private short[] skew = new short[MAX_PAIRS];
        private short delayLimit;
        private short skewLimit;
        private ushort pass;
        private ushort marginal;

        public  Summary uData = new Summary();
	    public  Summary uSkewData = new Summary();
	    /// <summary>
	    /// sPairs[0] holds the limit label and slots 1 to 4 hold pair names; a null slot marks a
	    /// pair that is not used.
	    /// </summary>
	    public  string[] sPairs = new string[14];

        #region Properties
        public byte MaxPairs { get { return maxPairs; } }
        public byte ValidPairs { get {return validPairs;} set {validPairs = value;} }

	    public int TestType { get { return testType; } }

	    /// <summary>
	    /// Any nonzero pass word maps to 1, and zero maps to 0.
	    /// </summary>
	    public ushort testResult	   { get { return (pass == 0 )? (ushort)0 : (ushort)1;} }
        public string GetResult        { get { return Utilities.testResult(pass, marginal); } }

        #endregion
        /// <summary>
        /// The limit is stored in tenths, so 5000 gives "500.0".
        /// </summary>
        public string sDelayLimit() { return (delayLimit/10.0).ToString("0.0");}

        public string sSkewLimit() { return (skewLimit/10.0).ToString("0.0");}

        /// <summary>
        /// Builds one row of name, delay and per-pair result for each named pair, in pair order.
        /// The array is sized by validPairs, which must equal the count of non-null sPairs[1..4].
        /// The last argument tells testResultPair whether the limit is zero.
        /// </summary>
        public string[][] getDelayDataStrings()
	    {
		    int cols = 3;
		    string[][] retVal = new string[validPairs][];
            int row = -1;
		    for ( int ii = 0; ii < maxPairs; ii++ )
		    {
			    if ( sPairs[ii+1] == null )
				    continue;
			    retVal[++row] = new string[cols];

			    retVal[row][0] = sPairs[ii+1];
                retVal[row][1] = (delay[ii]/10f).ToString("0.0");
			    retVal[row][2] = Utilities.testResultPair(pass, marginal, ii, (delayLimit == 0));
		    }
		    return retVal;
	    }
 
        /// <summary>
        /// Builds the same rows as getDelayDataStrings, using skew values and skewLimit.
        /// </summary>
        public string[][] getDelaySkewStrings() 
	    {
		    int cols = 3;
		    string[][] retVal = new string[validPairs][];
            int row = -1;
		    for ( int ii = 0; ii < maxPairs; ii++ )
		    {
			    if ( sPairs[ii+1] == null )
				    continue;
			    retVal[++row] = new string[cols];

			    retVal[row][0] = sPairs[ii+1];
                retVal[row][1] = (skew[ii]/10f).ToString("0.0");
			    retVal[row][2] = Utilities.testResultPair(pass, marginal, ii, (skewLimit == 0));
		    }
		    return retVal;
	    }

        public void initPairStrings(string[] sPairStrs, string sTestType) {
		    sPairs[0] = Utilities.TS.sLimit;

		    // For PoE only input slots 1 and 3 are used, giving validPairs 2 when both are
		    // non-null. Any other sTestType leaves the pair names and validPairs unchanged.
		    if (sTestType == "Twisted Pair - PoE")
		    {
                sPairs[1] = null; //Force Pair 2
                sPairs[2] = sPairStrs[1];
                sPairs[3] = null;
			    sPairs[4] = sPairStrs[3];
			    for (int ii = 0; ii < MaxPairs; ii++)
			    {
				    if (sPairs[ii+1] != null)
					    validPairs++;
			    }
        		
		    }
		    else if (sTestType == "Coaxial Cable")
		    {	
			    // Coax reports a single result, so only the first non-null input slot is named "Cx".
			    validPairs = 1;
			    for ( int ii = 0; ii < MaxPairs; ii++ )
				    if ( sPairStrs[ii] != null )
				    {
					    sPairs[ii+1] = "Cx";
					    break;
				    }

		    }
		    else if (sTestType == "Twisted Pair")
		    {
			    // Calculate Valid Pairs
			    //Fill in unused pairs with TP pair names
			    for ( int ii = 0; ii < MaxPairs; ii++ )
			    {
				    // Names are copied straight across, and validPairs counts the non-null ones;
				    // for example, two nulls out of four gives 2.
				    sPairs[ii+1] = sPairStrs[ii];
				    if (sPairs[ii+1] != null)
					    validPairs++;
			    }	
		    }
	    }//end:initPairStrings()

	
	    /// <summary>
	    /// Runs only when bit 9 is set: 0x200 runs, while 0x1FF returns and leaves uData and
	    /// uSkewData untouched.
	    /// </summary>
	    public void initSummaryData(uint autoTestVec)
	    {
		    if ((autoTestVec & testType) == 0)
			    return;

		    // Prop Delay
		    short best = Int16.MinValue;
		    int pair = 0;
		    string sBest = String.Empty;
		    // pair starts at 1 so delay[k] lines up with sPairs[k+1]. On a tie the earlier pair is
		    // kept. If no pair is named, sBest stays empty and best stays Int16.MinValue.
		    foreach (short curr in delay)
		    {
			    pair++;
			    if (sPairs[pair] != null)
			    {
				    if (curr > best)
				    {
					    sBest = sPairs[pair];
					    best = curr;
				    }
			    }
		    }//next pair

		    uData.Pair	= sBest ;
		    // Tenths become nanoseconds, so a best of 1234 gives 123.4.
		    uData.Value = Convert.ToDecimal(best / 10.0);			
		    uData.Limit = Convert.ToDecimal(delayLimit / 10.0);
            // Margin is set only when a limit exists; a limit of 500.0 and a value of 123.4 give
            // 376.6.
            if (uData.Limit != 0)
                uData.Margin = uData.Limit - uData.Value;

		    // Skew
		    best = Int16.MinValue;
		    pair = 0;
		    sBest = String.Empty;
		    foreach (short curr in skew)
		    {
			    pair++;
			    if (sPairs[pair] != null)
			    {
				    if (curr > best)
				    {
					    sBest = sPairs[pair];
					    best = curr;
				    }
			    }
		    }//next pair

		    uSkewData.Pair = sBest;
		    uSkewData.Value = Convert.ToDecimal(best / 10.0);		
		    uSkewData.Limit = Convert.ToDecimal(skewLimit / 10.0);			
            if (uSkewData.Limit != 0)
                uSkewData.Margin = uSkewData.Limit - uSkewData.Value;

	    }//end:initSummaryData()

        /// <summary>
        /// Reads twelve two-byte values: four delays, four skews, the two limits, then the pass and
        /// marginal words. Each value goes through Utilities.swapBytes before conversion, and the
        /// method returns Index + 24.
        /// </summary>
        public int parse(byte[] testData, int Index)
	    {
		    byte[] bTemp = new byte[4];

		    for ( int ii = 0; ii < 4; ii++)
		    {
			    Utilities.swapBytes(bTemp, testData, Index);
			    delay[ii] = BitConverter.ToInt16(bTemp, 0);
			    Index += 2;
		    }
		    for ( int ii = 0; ii < 4; ii++)
		    {
			    Utilities.swapBytes(bTemp, testData, Index);
			    skew[ii] = BitConverter.ToInt16(bTemp, 0);
			    Index += 2;
		    }
		    Utilities.swapBytes(bTemp, testData, Index);
		    delayLimit = BitConverter.ToInt16(bTemp, 0);
		    Index += 2;
		    Utilities.swapBytes(bTemp, testData, Index);
		    skewLimit = BitConverter.ToInt16(bTemp, 0);
		    Index += 2;
		    Utilities.swapBytes(bTemp, testData, Index);
		    pass = BitConverter.ToUInt16(bTemp, 0);
		    Index += 2;
		    Utilities.swapBytes(bTemp, testData, Index);
		    marginal = BitConverter.ToUInt16(bTemp, 0);
		    Index += 2;
		
		    return Index;
	    }//end parse

        /// <summary>
        /// pass and marginal are cast to short, so a word above 32767 is stored as a negative
        /// number; ParseTestData casts it back.
        /// </summary>
        public void FillRowData(ref System.Data.DataRow row, int TestID)
        {
            row["ParentID"] = TestID;
            row["Delay1"] = delay[0];
            row["Delay2"] = delay[1];
            row["Delay3"] = delay[2];
            row["Delay4"] = delay[3];
            row["Skew1"] = skew[0];
            row["Skew2"] = skew[1];
            row["Skew3"] = skew[2];
            row["Skew4"] = skew[3];
            row["DelayLimit"] = delayLimit;
            row["SkewLimit"] = skewLimit;
            row["Pass"] = (short)pass;
            row["Marginal"] = (short)marginal;
        }

        public void ParseTestData(System.Data.DataRow row)
        {
            delay[0] = (short)row ["Delay1"];			
			delay[1] = (short)row ["Delay2"];
            delay[2] = (short)row ["Delay3"];
            delay[3] = (short)row ["Delay4"];
            skew[0] = (short)row ["Skew1"];
            skew[1] = (short)row ["Skew2"];
            skew[2] = (short)row ["Skew3"];
			skew[3] = (short)row ["Skew4"];			
			delayLimit = (short)row ["DelayLimit"];
            skewLimit = (short)row ["SkewLimit"];

            // The reverse of the cast in FillRowData: a stored -1 becomes 65535.
            pass = (ushort)((short)row ["Pass"]);
			marginal = (ushort)((short)row ["Marginal"]);
        }
	    #region Report Strings

	    /// <summary>
	    /// The columns are name, overall result, worst value, an empty column, worst pair, limit
	    /// and margin. They come from uData, so initSummaryData must run first.
	    /// </summary>
	    public ArrayList getPropDelayBriefReport()
	    {
		    string sMargin = uData.Margin.ToString("0.0");
		    string sValue = uData.Value.ToString("0.0");
            string sLimit = uData.Limit.ToString("0.0");

            return new ArrayList(8) { MainForm.TS.PropagationDelay, Utilities.testResult(pass, marginal),
								  sValue + ' ' + unit, String.Empty, uData.Pair, sLimit  + ' ' + unit , sMargin + ' ' + unit };
	    }

	    /// <summary>
	    /// The list is name, one "x.x ns" entry per named pair, "&lt; limit ns", then the overall
	    /// result.
	    /// </summary>
	    public ArrayList getPropDelayResults()
	    {			
            ArrayList retVal = new ArrayList();

		    retVal.Add(MainForm.TS.PropagationDelay);

		    string[][] sDelayStr = getDelayDataStrings();
            foreach (string[] row in sDelayStr)
			    retVal.Add(row[1] + ' ' + DELAY_DATA.unit);

		    retVal.Add("< " + sDelayLimit() + ' ' + unit);

		    retVal.Add(Utilities.testResult(pass, marginal));

		    return retVal;
	    }

	    /// <summary>
	    /// Mirrors getPropDelayBriefReport, using uSkewData.
	    /// </summary>
	    public ArrayList getDelaySkewBriefReport()
	    {
		    string sMargin = uSkewData.Margin.ToString("0.0");
		    string sValue = uSkewData.Value.ToString("0.0");
            string sLimit = uSkewData.Limit.ToString("0.0");

            return new ArrayList(8) { MainForm.TS.DelaySkew, Utilities.testResult(pass, marginal),
								  sValue + ' ' + unit, String.Empty, uSkewData.Pair, sLimit  + ' ' + unit , sMargin + ' ' + unit };
	    }

	    public ArrayList getDelaySkewResults()
	    {			
            ArrayList retVal = new ArrayList();

		    retVal.Add(MainForm.TS.DelaySkew);

		    string[][] sSkewStr = getDelaySkewStrings();
            foreach (string[] row in sSkewStr)
                retVal.Add(row[1] + ' ' + DELAY_DATA.unit);

            retVal.Add("< " + sSkewLimit() + ' ' + unit);

            retVal.Add(Utilities.testResult(pass, marginal));

		    return retVal;
	    }
	    #endregion

    }//end class DELAY_DATA
}

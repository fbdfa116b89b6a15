/*
 * Holds one measured sub-test of a cable test (per cable end and per pair: values, limits,
 * frequency indices, worst-case readings and per-end pass, marginal and fourDB words) and turns it
 * into strings, result images and chart series. Values come in from a device byte buffer
 * (parseData, parseGraph, parseLimit) or from a stored DataRow and graph blobs (ParseTestData,
 * ParseGraphData), and go back out through FillRowData in the same column order that ParseTestData
 * reads. initPairStrings must run before the display methods, because its pair labels and
 * validPairs count decide which pairs become rows. initSummaryData then scans those rows for the
 * worst margin and worst overall reading. ACRN and ATTENUATION fix the end count, pair count and
 * test type, and ACRN hides several base methods with its own row and graph layouts.
 */
using System;
using System.Text;
using System.Data.SqlServerCe;
using System.Data;
using System.IO;
using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.Pdf;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace LANTATOR
{
    /// <summary>
    /// Base sub-test. Array fields are indexed [end][pair], where end runs 0..nefe-1 and pair runs
    /// 0..maxPairs-1; the parse methods replace them all at once, so every array belongs to the
    /// last parse call.
    /// </summary>
    public class SubTest
    {
        /// <summary>
        /// Reloaded from MainForm.TS in several result methods, so comparisons use whatever
        /// instance MainForm.TS holds at call time.
        /// </summary>
        internal TranslatedStrings TS;
        /// <summary>
        /// Used both as a bit mask against autoTestVec in initSummaryData and as an exact value
        /// compared with SubTestTypes members and the graph table's SubTestType column.
        /// </summary>
        private int testType;
        public string sTestType;
        /// <summary>
        /// Number of pairs per end; sizes every per-pair array and every loop over pairs, so it
        /// must be set before any parse call.
        /// </summary>
        private byte maxPairs;
        /// <summary>
        /// Counts non-null pair labels; getSubTestDataStrings sizes its row array by this count.
        /// </summary>
        private byte validPairs = 0;
        /// <summary>
        /// Number of cable ends held (1 or 2 in the subclasses); with 1, every far-end getter falls
        /// back to index 0.
        /// </summary>
        private byte nefe;

        /// <summary>
        /// Slot 0 holds the limit label and pair i sits at i + 1; ACRN also uses slots up to 2 * 6
        /// + 1 = 13, hence 14 entries.
        /// </summary>
        private string[] sPairs = new string[14];

        /// <summary>
        /// Stored scaled by ten: the display code divides by 10 and prints one decimal, so 235
        /// shows as "23.5".
        /// </summary>
        private short[][] dB;
        private short[][] limit;
        private short[][] freq;
        private short[][] worstCasedB;
        private short[][] worstCaseFreq;
        private short[][] worstCaseLimit;
        /// <summary>
        /// One word per end, passed to Utilities with a pair index to get per-pair and overall
        /// results.
        /// </summary>
        private ushort[] pass;
        private ushort[] marginal;
        private ushort[] fourDB;
        /// <summary>
        /// Indexed [end][pair][frequency index], with StopFreqIndex points per pair, stored scaled
        /// by ten like dB.
        /// </summary>
        private short[][][] graphData;
        /// <summary>
        /// One point per frequency index for the limit line, scaled by ten.
        /// </summary>
        private short[] limitData;
        public Summary uData = new Summary();
        private bool graphs = false;
        /// <summary>
        /// Switches ACRN to 4 pairs and blanks the worst-case columns in getSubTestDataStrings.
        /// </summary>
        public bool LT1 = false;

        public int TestType
        {
            get { return testType; }
            set { testType = value; }
        }

        public byte MaxPairs
        {
            get { return maxPairs; }
            set { maxPairs = value; }
        }
        public byte ValidPairs
        {
            get { return validPairs; }
            set { validPairs = value; }
        }
        public byte NeFe
        {
            get { return nefe; }
            set { nefe = value; }
        }
        public short[][] DB
        {
            get { return dB; }
            set { dB = value; }
        }
        public short[][] Limit
        {
            get { return limit; }
            set { limit = value; }
        }
        public short[][] Freq
        {
            get { return freq; }
            set { freq = value; }
        }
        public short[][] WorstCasedB
        {
            get { return worstCasedB; }
            set { worstCasedB = value; }
        }
        public short[][] WorstCaseFreq
        {
            get { return worstCaseFreq; }
            set { worstCaseFreq = value; }
        }
        public short[][] WorstCaseLimit
        {
            get { return worstCaseLimit; }
            set { worstCaseLimit = value; }
        }
        public ushort[] Pass
        {
            get { return pass; }
            set { pass = value; }
        }
        public ushort[] Marginal
        {
            get { return marginal; }
            set { marginal = value; }
        }
        /// <summary>
        /// Gives 0 only when the pass word of every held end is zero (both ends when nefe is 2, end
        /// 0 otherwise), and 1 otherwise.
        /// </summary>
        private ushort testResult
        {
            get
            {
                if (nefe == 2)
                {
                    if (pass[0] == 0 && pass[1] == 0)
                        return 0;
                    else
                        return 1;
                }
                else
                {
                    if (pass[0] == 0)
                        return 0;
                    else
                        return 1;
                }
            }
        }
        public ushort[] FourDB
        {
            get { return fourDB; }
            set { fourDB = value; }
        }
        public short[][][] GraphData
        {
            get { return graphData; }
            set { graphData = value; }
        }
        public short[] LimitData
        {
            get { return limitData; }
        }
        public string[] SPairs
        {
            get { return sPairs; }
            set { sPairs = value; }
        }
        public bool Graphs
        {
            get { return graphs; }
            set { graphs = value; }
        }


        /// <summary>
        /// Worst-case summary filled by initSummaryData: the plain fields describe the row with the
        /// smallest margin, the Ovr fields the row with the worst overall reading.
        /// </summary>
        public class Summary
        {
            public string Pair, DhRh;
            public string OvrPair, OvrDhRh;
            public decimal Freq, Value, Limit, Margin, Overall;
            public decimal OvrFreq, OvrLimit, OvrMargin;

            public Summary()
            {
                Pair = "";
                DhRh = "";
                Freq = 0;
                Value = 0;
                Limit = 0;
                Margin = 0;
                Overall = 0;

                OvrPair = "";
                OvrDhRh = "";
                OvrFreq = 0;
                OvrLimit = -0;
                OvrMargin = 0;
            }
        }

        public SubTest()
        {
            TS = MainForm.TS;
        }
        /// <summary>
        /// Slot 0 of sPairs is the limit label, and pair i is stored at i + 1. For coax
        /// only the first present entry gets the name "Cx", and it is counted once.
        /// </summary>
        public void initPairStrings(string[] sPairStrs, string sTestType)
        {
            sPairs[0] = Utilities.TS.sLimit;

            switch (sTestType)
            {
                case "Twisted Pair - PoE":
                case "Twisted Pair":
                    // Reads sPairStrs[0..MaxPairs-1], so the caller's array must have at least
                    // MaxPairs entries; null entries leave a null label and that pair yields no
                    // row.
                    for (int i = 0; i < MaxPairs; i++)
                    {
                        sPairs[i + 1] = sPairStrs[i];
                        if (sPairs[i + 1] != null)
                            validPairs++;
                    }
                    break;
                case "Coaxial Cable":
                    // Only the first non-null entry is named "Cx" and kept, at its own slot i + 1,
                    // so a coax test yields one row.
                    for (int i = 0; i < MaxPairs; i++)
                    {
                        if (sPairStrs[i] != null)
                        {
                            sPairs[i + 1] = "Cx";
                            break;
                        }
                    }
                    // Set rather than incremented, matching the single label kept above.
                    validPairs = 1;
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Builds both row sets with getSubTestDataStrings, keeps the row with the smallest margin
        /// (column 5) and the row with the worst overall value (column 6), then copies their fields
        /// into uData.
        /// </summary>
        public void initSummaryData(uint autoTestVec)
        {
            TS = MainForm.TS;
            // Leaves uData unchanged unless autoTestVec shares a set bit with testType.
            if ((autoTestVec & testType) == 0)
                return;

            string[][] NEData = getSubTestDataStrings_NE();
            string[][] FEData = getSubTestDataStrings_FE();
            string[] NE_pr = null;
            string[] FE_pr = null;
            bool NE = true, FE = true;
            // Start values that any real reading replaces: the smallest margin wins, and the
            // smallest overall wins too except for ATN, where the largest overall wins.
            decimal margin = decimal.MaxValue;
            decimal ovr = decimal.MaxValue;
            if (testType == (int)SubTestTypes.ATN) ovr = decimal.MinValue;

            // Rows with a null label are skipped; rows whose value column equals the NA string
            // take no part in the margin search.
            foreach (string[] item in NEData)
            {
                if (item[0] == null)
                    continue;
                if (item[3] != Utilities.TS.sNA)
                {
                    if (Decimal.Parse(item[5]) < margin)
                    {
                        margin = Decimal.Parse(item[5]);
                        NE_pr = item;
                    }
                }
                // Column 6 is " " for blanked LT1 rows and is skipped, as is NA; Decimal.Parse
                // uses the current culture, the same one that formatted the strings with
                // ToString("0.0").
                if (testType != (int)SubTestTypes.ATN)
                {
                    if (item[6] != Utilities.TS.sNA  && item[6] != " ")
                    {
                        if (Decimal.Parse(item[6]) < ovr)
                        {
                            ovr = Decimal.Parse(item[6]);
                            FE_pr = item;
                        }
                    }
                }
                else
                {
                    if (item[6] != Utilities.TS.sNA && item[6] != " ")
                    {
                        if (Decimal.Parse(item[6]) > ovr)
                        {
                            ovr = Decimal.Parse(item[6]);
                            FE_pr = item;
                        }
                    }
                }
            }
            // ATN takes only the near-end rows. With nefe 1 the far-end list repeats the near-end
            // rows, and because the tests are strict less-than, a repeated row never replaces the
            // one already found.
            if (testType != (int)SubTestTypes.ATN)
            {
                foreach (string[] item in FEData)
                {
                    if (item[0] == null)
                        continue;
                    if (item[3] != Utilities.TS.sNA)
                    {
                        if (Decimal.Parse(item[5]) < margin)
                        {
                            // A far-end row that beats the current pick clears the flag, which
                            // makes DhRh sRH instead of sDH. Example: near margins 3.1 and 2.4 and
                            // far margins 2.4 and 1.9 give 1.9 from the far end, with sRH; the tie
                            // at 2.4 keeps the near row.
                            NE = false;
                            margin = Decimal.Parse(item[5]);
                            NE_pr = item;
                        }
                    }
                    if (item[6] != Utilities.TS.sNA && item[6] != " ")
                    {
                        if (Decimal.Parse(item[6]) < ovr)
                        {
                            FE = false;
                            ovr = Decimal.Parse(item[6]);
                            FE_pr = item;
                        }
                    }
                }
            }
            // With no usable margin row, uData keeps its constructor values.
            if (NE_pr == null) return;
            
            uData.Pair = NE_pr[0];
            uData.DhRh = NE ? Utilities.TS.sDH : Utilities.TS.sRH;
            uData.Value = Convert.ToDecimal(NE_pr[3]);
            uData.Freq = Convert.ToDecimal(NE_pr[2]);
            uData.Limit = Convert.ToDecimal(NE_pr[4]);
            uData.Margin = Convert.ToDecimal(NE_pr[5]);
            // If no row supplied column 6, Overall keeps the start value, decimal.MaxValue, or
            // decimal.MinValue for ATN.
            uData.Overall = ovr;

            if (FE_pr != null)
            {
                // Blank " " fields from LT1 rows are not converted, so the matching Ovr fields
                // keep their earlier values (0 from the constructor).
                if (FE_pr[0] != " ") uData.OvrPair = FE_pr[0];
                uData.OvrDhRh = FE ? Utilities.TS.sDH : Utilities.TS.sRH;
                if (FE_pr[7] != " ") uData.OvrFreq = Convert.ToDecimal(FE_pr[7]);
                if (FE_pr[8] != " ") uData.OvrLimit = Convert.ToDecimal(FE_pr[8]);
                if (FE_pr[9] != " ") uData.OvrMargin = Convert.ToDecimal(FE_pr[9]);
            }           
        }
        /// <summary>
        /// NE_FE is 0 for the near end and 1 for the far end; 1 is valid only when nefe is 2.
        /// </summary>
        public String getTestResult(int NE_FE)
        {
            return (Utilities.testResult(pass[NE_FE], marginal[NE_FE]));
        }
        /// <summary>
        /// With two ends the worse result wins, in the order fail, starred fail, starred pass,
        /// pass; with one end it uses end 0 directly.
        /// </summary>
        public Image getTestResultImageOverall()
        {
            TS = MainForm.TS;
            if (nefe == 2)
            {
                string ne_result = getTestResult(0);
                string fe_result = getTestResult(1);
                if (ne_result == TS.sFail || fe_result == TS.sFail)
                    return (Utilities.testResultImage(TS.sFail));
                else if (ne_result == "*" + TS.sFail || fe_result == "*" + TS.sFail)
                    return (Utilities.testResultImage("*" + TS.sFail));
                else if (ne_result == "*" + TS.sPass || fe_result == "*" + TS.sPass)
                    return (Utilities.testResultImage("*" + TS.sPass));
                else
                    return (Utilities.testResultImage(TS.sPass));
            }
            else
                return (getTestResultImage(0));
        }
        /// <summary>
        /// Same precedence as getTestResultImageOverall, but returns the result string.
        /// </summary>
        public String getTestResultOverall()
        {
            TS = MainForm.TS;
            if (nefe == 2)
            {
                string ne_result = getTestResult(0);
                string fe_result = getTestResult(1);
                if (ne_result == TS.sFail || fe_result == TS.sFail)
                    return (TS.sFail);
                else if (ne_result == "*" + TS.sFail || fe_result == "*" + TS.sFail)
                    return ("*" + TS.sFail);
                else if (ne_result == "*" + TS.sPass || fe_result == "*" + TS.sPass)
                    return ("*" + TS.sPass);
                else
                    return (TS.sPass);
            }
            else
                return (getTestResult(0));
        }
        /// <summary>
        /// Maps the combined result to an image index: 1 fail, 3 starred fail, 2 starred pass, 0
        /// anything else, with the same precedence for one or two ends.
        /// </summary>
        public int getTestResultImageIndex()
        {
            TS = MainForm.TS;
            if (nefe == 2)
            {
                string ne_result = getTestResult(0);
                string fe_result = getTestResult(1);
                if (ne_result == TS.sFail || fe_result == TS.sFail)
                    return (1);
                else if (ne_result == "*" + TS.sFail || fe_result == "*" + TS.sFail)
                    return (3);
                else if (ne_result == "*" + TS.sPass || fe_result == "*" + TS.sPass)
                    return (2);
                else
                    return (0);
            }
            else
            {
                String ne_result = getTestResult(0);
                if (ne_result == TS.sFail)
                    return (1);
                else if (ne_result == "*" + TS.sFail)
                    return (3);
                else if (ne_result == "*" + TS.sPass)
                    return (2);
                else
                    return (0);
            }
        }
        public Image getTestResultImage(int NE_FE)
        {
            return (Utilities.testResultImage(pass[NE_FE], marginal[NE_FE]));
        }
        /// <summary>
        /// pair is passed straight through to Utilities.testResultImagePair, together with the pass
        /// and marginal words of the chosen end.
        /// </summary>
        public Image getTestResultImagePair(int NE_FE, int pair)
        {
            return (Utilities.testResultImagePair(pass[NE_FE], marginal[NE_FE], pair));
        }

        public short[][] getgraphData_NE()
        {
            return (graphData[0]);
        }
        /// <summary>
        /// With one end the far-end request returns the near-end series.
        /// </summary>
        public short[][] getgraphData_FE()
        {
            if (nefe == 1)
                return (graphData[0]);
            else
                return (graphData[1]);
        }
        /// <summary>
        /// Converts tenths to negated floats for charting; for example, a stored 235 becomes -23.5.
        /// Returns null when no graph has been loaded, and expects graphData[ne_fe] to hold
        /// maxPairs series.
        /// </summary>
        private float[][] getGraphData(int ne_fe)
        {
            float[][] gData = null;
            if (graphData != null)
            {
                gData = new float[maxPairs][];
                for (int i = 0; i < maxPairs; i++)
                {
                    gData[i] = new float[graphData[ne_fe][i].Length];
                    for (int j = 0; j < graphData[ne_fe][i].Length; j++)
                    {
                        gData[i][j] = (-((float)graphData[ne_fe][i][j]) / 10);
                    }
                }
            }
            return (gData);
        }
        public float[][] getfgraphData_NE()
        {
            return getGraphData(0);
        }
        /// <summary>
        /// Falls back to end 0 when only one end is held, as in getgraphData_FE.
        /// </summary>
        public float[][] getfgraphData_FE()
        {
            if (nefe == 1)
                return (getGraphData(0));
            else
                return (getGraphData(1));
        }
        /// <summary>
        /// Same tenths-to-negated-float conversion as getGraphData, applied to the limit line; null
        /// when limitData is not loaded.
        /// </summary>
        public float[] getLimitData()
        {
            float[] lData = null;
            if (limitData != null)
            {
                lData = new float[limitData.Length];
                for (int i = 0; i < limitData.Length; i++)
                    lData[i] = -((float)limitData[i]) / 10;
            }
            return (lData);
        }
        public string[][] getSubTestDataStrings_NE()
        {
            return getSubTestDataStrings(0);
        }
        /// <summary>
        /// One-ended tests return the near-end rows here, which initSummaryData relies on when it
        /// scans both lists.
        /// </summary>
        public string[][] getSubTestDataStrings_FE()
        {
            if (nefe == 1)
                return (getSubTestDataStrings(0));
            else
                return (getSubTestDataStrings(1));
        }
        /// <summary>
        /// The parameter nefe is the end index and hides the field of the same name inside this
        /// method. Each row has 10 columns: label, pair result, frequency, value, limit, margin,
        /// worst-case value, worst-case frequency, worst-case limit and worst-case margin, all
        /// numbers shown as tenths with one decimal.
        /// </summary>
        private string[][] getSubTestDataStrings(int nefe)
        {
            int cols = 10;
            string[][] dataStrings = new
            string[validPairs][];
            // n is the packed row number; pairs with null labels are skipped, so n can lag behind
            // i.
            int n = -1;
            for (int i = 0; i < maxPairs; i++)
            {
                {
                    // If fewer labels are non-null than validPairs says, the trailing entries of
                    // dataStrings stay null.
                    if (SPairs[i + 1] == null)
                        continue;
                    dataStrings[++n] = new string[cols];

                    float thisFreq;

                    dataStrings[n][0] = SPairs[i + 1];
                    // The pair result uses i, the position in the full pair list, not the packed
                    // row number n.
                    dataStrings[n][1] = Utilities.testResultPair(pass[nefe], marginal[nefe], i, false);
                    thisFreq = Utilities.indexToFreq((ushort)freq[nefe][i]);
                    dataStrings[n][2] = thisFreq.ToString("0.0");
                    dataStrings[n][3] = (dB[nefe][i] / 10f).ToString("0.0");
                    dataStrings[n][4] = (limit[nefe][i] / 10f).ToString("0.0");
                    // ATN counts margin as limit minus value, the others as value minus limit.
                    // Example: value 180 and limit 210 give an ATN margin of (210 - 180) / 10 =
                    // "3.0"; a non-ATN pair with value 352 and limit 300 gives "5.2".
                    if (testType == (int)SubTestTypes.ATN)
                        dataStrings[n][5] = ((limit[nefe][i] - dB[nefe][i]) / 10f).ToString("0.0");
                    else
                        dataStrings[n][5] = ((dB[nefe][i] - limit[nefe][i]) / 10f).ToString("0.0");
                    // For LT1 ACR and ULCR tests the worst-case value is shown as " ", which
                    // initSummaryData treats as absent.
                    if (LT1 && (testType == (int)SubTestTypes.ACR || testType == (int)SubTestTypes.ULCR))
                    {
                        dataStrings[n][6] = " ";
                    }
                    else
                        dataStrings[n][6] = (worstCasedB[nefe][i] / 10f).ToString("0.0");
                    
                    // LT1 blanks the worst-case frequency, limit and margin, so initSummaryData
                    // leaves the matching Ovr fields unset.
                    if (LT1)
                    {
                        dataStrings[n][7] = " ";
                        dataStrings[n][8] = " ";
                        dataStrings[n][9] = " ";
                    }
                    else
                    {
                        thisFreq = Utilities.indexToFreq((ushort)worstCaseFreq[nefe][i]);
                        dataStrings[n][7] = thisFreq.ToString("0.0");
                        dataStrings[n][8] = (worstCaseLimit[nefe][i] / 10f).ToString("0.0");
                        if (testType == (int)SubTestTypes.ATN)
                            dataStrings[n][9] = ((worstCaseLimit[nefe][i] - worstCasedB[nefe][i]) / 10f).ToString("0.0");
                        else
                            dataStrings[n][9] = ((worstCasedB[nefe][i] - worstCaseLimit[nefe][i]) / 10f).ToString("0.0");
                    }
                }
            }
            return (dataStrings);
        }

        /// <summary>
        /// Reads, for each end in turn, six blocks of maxPairs 16-bit values (value, limit,
        /// frequency index, worst-case value, worst-case frequency, worst-case limit) followed by
        /// the pass, marginal and fourDB words, and returns the index just past them. That is nefe
        /// * (6 * maxPairs + 3) * 2 bytes, for example 2 * (36 + 3) * 2 = 156 for a six-pair ACRN.
        /// </summary>
        public int parseData(byte[] testData, int Index)
        {
            byte[] tempData = new byte[4];
            dB = new short[nefe][];
            limit = new short[nefe][];
            freq = new short[nefe][];
            worstCasedB = new short[nefe][];
            worstCaseFreq = new short[nefe][];
            worstCaseLimit = new short[nefe][];
            pass = new ushort[nefe];
            marginal = new ushort[nefe];
            fourDB = new ushort[nefe];

            for (int i = 0; i < nefe; i++)
            {
                dB[i] = new short[maxPairs];
                for (int j = 0; j < maxPairs; j++)
                {
                    // Each value passes through Utilities.swapBytes into the scratch buffer, and
                    // BitConverter reads only its first two bytes.
                    Utilities.swapBytes(tempData, testData, Index);
                    dB[i][j] = BitConverter.ToInt16(tempData, 0);
                    Index += 2;
                }
                limit[i] = new short[maxPairs];
                for (int j = 0; j < maxPairs; j++)
                {
                    Utilities.swapBytes(tempData, testData, Index);
                    limit[i][j] = BitConverter.ToInt16(tempData, 0);
                    Index += 2;
                }
                freq[i] = new short[maxPairs];
                for (int j = 0; j < maxPairs; j++)
                {
                    Utilities.swapBytes(tempData, testData, Index);
                    freq[i][j] = BitConverter.ToInt16(tempData, 0);
                    Index += 2;
                }
                worstCasedB[i] = new short[maxPairs];
                for (int j = 0; j < maxPairs; j++)
                {
                    Utilities.swapBytes(tempData, testData, Index);
                    worstCasedB[i][j] = BitConverter.ToInt16(tempData, 0);
                    Index += 2;
                }
                worstCaseFreq[i] = new short[maxPairs];
                for (int j = 0; j < maxPairs; j++)
                {
                    Utilities.swapBytes(tempData, testData, Index);
                    worstCaseFreq[i][j] = BitConverter.ToInt16(tempData, 0);
                    Index += 2;
                }
                worstCaseLimit[i] = new short[maxPairs];
                for (int j = 0; j < maxPairs; j++)
                {
                    Utilities.swapBytes(tempData, testData, Index);
                    worstCaseLimit[i][j] = BitConverter.ToInt16(tempData, 0);
                    Index += 2;
                }
                // The three per-end words are read as unsigned 16-bit values.
                Utilities.swapBytes(tempData, testData, Index);
                pass[i] = BitConverter.ToUInt16(tempData, 0);
                Index += 2;
                Utilities.swapBytes(tempData, testData, Index);
                marginal[i] = BitConverter.ToUInt16(tempData, 0);
                Index += 2;
                Utilities.swapBytes(tempData, testData, Index);
                fourDB[i] = BitConverter.ToUInt16(tempData, 0);
                Index += 2;
            }
            return Index;
        }
        /// <summary>
        /// Reads nefe * maxPairs series of StopFreqIndex 16-bit points, ends outermost, and returns
        /// the index after the last one; StartFreqIndex is not used here.
        /// </summary>
        public int parseGraph(byte[] testData, int Index, ushort StopFreqIndex, ushort StartFreqIndex)
        {
            byte[] tempData = new byte[4];
            graphs = true;
            graphData = new short[nefe][][];

            for (int i = 0; i < nefe; i++)
            {
                graphData[i] = new short[maxPairs][];
                for (int j = 0; j < maxPairs; j++)
                {
                    graphData[i][j] = new short[StopFreqIndex];
                    for (int k = 0; k < StopFreqIndex; k++)
                    {
                        Utilities.swapBytes(tempData, testData, Index);
                        graphData[i][j][k] = BitConverter.ToInt16(tempData, 0);
                        Index += 2;
                    }
                }
            }
            return Index;
        }
        /// <summary>
        /// Reads StopFreqIndex limit points and returns the next index.
        /// </summary>
        public int parseLimit(byte[] testData, int Index, ushort StopFreqIndex, ushort StartFreqIndex)
        {
            byte[] tempData = new byte[4];
            limitData = new short[StopFreqIndex];
            for (int k = 0; k < StopFreqIndex; k++)
            {
                Utilities.swapBytes(tempData, testData, Index);
                limitData[k] = BitConverter.ToInt16(tempData, 0);
                Index += 2;
            }
            return Index;
        }
        private bool CompressImage(string Path)
        {
            string sImagePath = Path;
            System.Diagnostics.ProcessStartInfo myProcessStartInfo = new System.Diagnostics.ProcessStartInfo();
            myProcessStartInfo.FileName = "optipng.exe";
            myProcessStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            myProcessStartInfo.Arguments = "\"" + (sImagePath ?? "").Replace("\"", "") + "\" -o7";
            using (System.Diagnostics.Process myProcess = System.Diagnostics.Process.Start(myProcessStartInfo))
            {
                myProcess.WaitForExit();
            }

            return true;
        }
        /// <summary>
        /// Copies the stream to its end in 16 KiB chunks and returns all bytes read; the input
        /// stream is left open.
        /// </summary>
        public static byte[] ReadFully(System.IO.Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        private static byte[] ConvertImageToByteArray(string fileName)
        {
            Bitmap bitmap = new Bitmap(fileName);
            System.Drawing.Imaging.ImageFormat imgf = bitmap.RawFormat;

            Image imageIn = Image.FromFile(fileName);
            using (MemoryStream ms = new MemoryStream())
            {                
                      imageIn.Save(ms, imgf);


                return ms.ToArray();         

            }
        }

        /// <summary>
        /// Series 0 and series 2 * maxPairs + 1 are the two limit-line series, matching the label
        /// slots that ACRN.initPairStrings fills; for six pairs these are series 0 and 13.
        /// </summary>
        public bool isLimitLine(int series)
        {
            bool limitLine = false;
            if (series == 0)
                limitLine = true;
            else if (series == (2 * maxPairs + 1))
                limitLine = true;
            return limitLine;
        }
        /// <summary>
        /// Column 1 receives TestID and the values start at column 2, in the same order parseData
        /// reads them. With m pairs, each end fills 6 * m + 3 columns; for m = 4 the pass word
        /// lands in column 26, marginal in 27 and fourDB in 28, and a second end would start at 29.
        /// </summary>
        public void FillRowData(ref DataRow row, int TestID)
        {
            int x = 1;
            row[x] = TestID;
            for (int n = 0; n < nefe; n++)
            {
                for (int j = 0; j < maxPairs; j++, x++)
                    row[x + 1] = dB[n][j];
                for (int j = 0; j < maxPairs; j++, x++)
                    row[x + 1] = limit[n][j];
                for (int j = 0; j < maxPairs; j++, x++)
                    row[x + 1] = freq[n][j];
                for (int j = 0; j < maxPairs; j++, x++)
                    row[x + 1] = worstCasedB[n][j];
                for (int j = 0; j < maxPairs; j++, x++)
                    row[x + 1] = worstCaseFreq[n][j];
                for (int j = 0; j < maxPairs; j++, x++)
                    row[x + 1] = worstCaseLimit[n][j];
                // The unsigned words are cast to short, so values above 32767 are stored as
                // negatives; ParseTestData's (ushort)(short) cast restores the same bits.
                row[x = x + 1] = (short)pass[n];
                row[x = x + 1] = (short)marginal[n];
                row[x = x + 1] = (short)fourDB[n];
            }
        }
        /// <summary>
        /// Reads the layout written by FillRowData starting at column 2. Each cell is unboxed with
        /// (short), so the column must hold a boxed short, or the cast throws InvalidCastException.
        /// </summary>
        public void ParseTestData(DataRow row)
        {
            dB = new short[nefe][];
            limit = new short[nefe][];
            freq = new short[nefe][];
            worstCasedB = new short[nefe][];
            worstCaseFreq = new short[nefe][];
            worstCaseLimit = new short[nefe][];
            pass = new ushort[nefe];
            marginal = new ushort[nefe];
            fourDB = new ushort[nefe];

            int d = 2;

            for (int n = 0; n < nefe; n++)
            {
                dB[n] = new short[maxPairs];
                for (int i = 0; i < maxPairs; i++)
                    dB[n][i] = (short)row[d++];
                limit[n] = new short[maxPairs];
                for (int i = 0; i < maxPairs; i++)
                    limit[n][i] = (short)row[d++];
                freq[n] = new short[maxPairs];
                for (int i = 0; i < maxPairs; i++)
                    freq[n][i] = (short)row[d++];
                worstCasedB[n] = new short[maxPairs];
                for (int i = 0; i < maxPairs; i++)
                    worstCasedB[n][i] = (short)row[d++];
                worstCaseFreq[n] = new short[maxPairs];
                for (int i = 0; i < maxPairs; i++)
                    worstCaseFreq[n][i] = (short)row[d++];
                worstCaseLimit[n] = new short[maxPairs];
                for (int i = 0; i < maxPairs; i++)
                    worstCaseLimit[n][i] = (short)row[d++];
                // The double cast unboxes the stored short first and then reinterprets it as
                // unsigned.
                pass[n] = (ushort)(short)row[d++];
                marginal[n] = (ushort)(short)row[d++];
                fourDB[n] = (ushort)(short)row[d++];
            }
        }
        /// <summary>
        /// Loads the stored chart series for this test and sub-test type. It allocates graphData
        /// and limitData only when they are null, so an existing set is filled in place. A row
        /// whose pair equals maxPairs fills the limit line; any other row fills
        /// graphData[end][pair].
        /// </summary>
        public void ParseGraphData(int testID, int StopFreqIndex, SqlCeConnection conn)
        {
            byte[] tempData = new byte[4];
            // The blob read below takes StopFreqIndex * 2 bytes into this buffer, so StopFreqIndex
            // must be at most 1550.
            byte[] blob = new byte[3100];
            byte neFe, pair;
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT TPGraph.* from TPGraph INNER JOIN Test ON TPGraph.ParentID=Test.ID WHERE Test.ID=? AND TPGraph.SubTestType=? ";
            cmd.Parameters.AddWithValue("Test.ID", testID);
            cmd.Parameters.AddWithValue("TPGraph.SubTestType", testType);
            cmd.Prepare();
            SqlCeDataReader reader = cmd.ExecuteReader();
            try
            {
                // Freshly allocated series start at zero, so series with no stored row stay flat
                // at zero.
                if (graphData == null)
                {
                    graphs = true;
                    graphData = new short[nefe][][];
                    for (int i = 0; i < nefe; i++)
                    {
                        graphData[i] = new short[maxPairs][];
                        for (int j = 0; j < maxPairs; j++)
                            graphData[i][j] = new short[StopFreqIndex];
                    }
                }
                if (limitData == null)
                    limitData = new short[StopFreqIndex];
                while (reader.Read())
                {
                    // Only rows with exactly five fields whose first two fields match the
                    // requested test ID and type are used.
                    if (reader.FieldCount == 5 && reader.GetInt32(0) == testID && reader.GetInt32(1) == testType)
                    {
                        neFe = reader.GetByte(2);
                        pair = reader.GetByte(3);
                        // Points are read in BitConverter's machine byte order, without the
                        // swapBytes step used for device buffers.
                        reader.GetBytes(4, 0, blob, 0, StopFreqIndex * 2);
                        for (int n = 0, k = 0; k < StopFreqIndex; k++)
                        {
                            tempData[0] = blob[n++];
                            tempData[1] = blob[n++];
                            if (pair == maxPairs)
                                limitData[k] = BitConverter.ToInt16(tempData, 0);
                            else
                                graphData[neFe][pair][k] = BitConverter.ToInt16(tempData, 0);
                        }
                    }
                }
                if (!reader.IsClosed)
                    reader.Close();
                reader.Dispose();
            }
            catch
            {
                // Any exception while reading is absorbed here; the reader is still closed, and
                // the points already copied remain in the arrays.
                if (!reader.IsClosed)
                    reader.Close();
                reader.Dispose();
            }
        }
        /// <summary>
        /// Takes the first ';'-separated part of the connection string and uses the trimmed text
        /// after its '=' as the project path; for example, "Data Source = proj.sdf;Max Database
        /// Size=256" gives "proj.sdf". The helper's result then replaces graphData, and limitData
        /// is left unchanged.
        /// </summary>
        public void ParseTimeDomainGraphData(int testID, int StopFreqIndex, SqlCeConnection conn)
        {
            ChartDataSourceHelper helper = new ChartDataSourceHelper();
            string connString = conn.ConnectionString;
            string dataSource = connString.Split(new char[] { ';' }).GetValue(0).ToString();
            string projectPath = dataSource.Split(new char[] { '=' }).GetValue(1).ToString().Trim();
            graphData = helper.ParseGraphData(new LRSProject(projectPath), testID, testType, StopFreqIndex, maxPairs, true).GraphData;
        }
        /// <summary>
        /// Clears both series arrays; a later ParseGraphData call then allocates new ones because
        /// they are null.
        /// </summary>
        public void deleteGraphData()
        {
            graphData = null;
            limitData = null;
        }

    }
    /// <summary>
    /// Two-ended sub-test with 6 pairs, or 4 when LT1 is set. Its hiding methods run only through
    /// an ACRN-typed reference; through a SubTest reference the base versions run.
    /// </summary>
    public class ACRN : SubTest
    {
        const int NEFE = 2;
        /// <summary>
        /// Non-LT pair count; it also fixes the label and row-column layout that LT1 pads up to.
        /// </summary>
        byte MAX_PAIRS = 6;


        public ACRN(bool LT)
        {
            LT1 = LT;
            if (LT1)
                MaxPairs = 4;
            else
                MaxPairs = MAX_PAIRS;
            NeFe = NEFE;
            TestType = (int)SubTestTypes.ACR;
            sTestType = Utilities.TS.ACRN;
        }
        public new void initPairStrings(string[] sPairStrs, string sTestType)
        {
            if (LT1)
            {
                // The LT1 labels copy the first four caller strings into slots 1..4 and again into
                // slots 5..8, with limit labels at 0 and 9. Only the first half is counted in
                // ValidPairs.
                SPairs[0] = SPairs[2 * MaxPairs + 1] = Utilities.TS.sLimit;

                SPairs[1] = sPairStrs[0];
                SPairs[2] = sPairStrs[1];
                SPairs[3] = sPairStrs[2];
                SPairs[4] = sPairStrs[3];
                SPairs[MaxPairs + 1] = sPairStrs[0];
                SPairs[MaxPairs + 2] = sPairStrs[1];
                SPairs[MaxPairs + 3] = sPairStrs[2];
                SPairs[MaxPairs + 4] = sPairStrs[3];

                for (int i = 0; i < MaxPairs; i++)
                {
                    if (SPairs[i + 1] != null)
                        ValidPairs++;
                }
            }
            else
            {
                // The non-LT labels take caller entries 4, 5, 6, 8, 9 and 12, so sPairStrs needs
                // at least 13 entries. They are mirrored into slots 7..12, with limit labels at 0
                // and 13.
                SPairs[0] = SPairs[2 * MAX_PAIRS + 1] = Utilities.TS.sLimit;

                SPairs[1] = sPairStrs[4];
                SPairs[2] = sPairStrs[5];
                SPairs[3] = sPairStrs[6];
                SPairs[4] = sPairStrs[8];
                SPairs[5] = sPairStrs[9];
                SPairs[6] = sPairStrs[12];
                SPairs[MAX_PAIRS + 1] = sPairStrs[4];
                SPairs[MAX_PAIRS + 2] = sPairStrs[5];
                SPairs[MAX_PAIRS + 3] = sPairStrs[6];
                SPairs[MAX_PAIRS + 4] = sPairStrs[8];
                SPairs[MAX_PAIRS + 5] = sPairStrs[9];
                SPairs[MAX_PAIRS + 6] = sPairStrs[12];

                for (int i = 0; i < MaxPairs; i++)
                {
                    if (SPairs[i + 1] != null)
                        ValidPairs++;
                }

            }
        }
        /// <summary>
        /// Reads the row layout written by ACRN.FillRowData, where each block of values is followed
        /// by two padding columns when LT1 is set.
        /// </summary>
        public new void ParseTestData(DataRow row)
        {
            DB = new short[NeFe][];
            Limit = new short[NeFe][];
            Freq = new short[NeFe][];
            WorstCasedB = new short[NeFe][];
            WorstCaseFreq = new short[NeFe][];
            WorstCaseLimit = new short[NeFe][];
            Pass = new ushort[NeFe];
            Marginal = new ushort[NeFe];
            FourDB = new ushort[NeFe];

            int d = 2;

            for (int n = 0; n < NeFe; n++)
            {
                DB[n] = new short[MaxPairs];
                for (int i = 0; i < MaxPairs; i++)
                    DB[n][i] = (short)row[d++];
                // Skips the two zero columns that FillRowData writes after each LT1 block, so the
                // LT1 and six-pair layouts use the same columns.
                if (LT1)
                    d += 2;
                Limit[n] = new short[MaxPairs];
                for (int i = 0; i < MaxPairs; i++)
                    Limit[n][i] = (short)row[d++];
                if (LT1)
                    d += 2;
                Freq[n] = new short[MaxPairs];
                for (int i = 0; i < MaxPairs; i++)
                    Freq[n][i] = (short)row[d++];
                if (LT1)
                    d += 2;
                WorstCasedB[n] = new short[MaxPairs];
                for (int i = 0; i < MaxPairs; i++)
                    WorstCasedB[n][i] = (short)row[d++];
                if (LT1)
                    d += 2;
                WorstCaseFreq[n] = new short[MaxPairs];
                for (int i = 0; i < MaxPairs; i++)
                    WorstCaseFreq[n][i] = (short)row[d++];
                if (LT1)
                    d += 2;
                WorstCaseLimit[n] = new short[MaxPairs];
                for (int i = 0; i < MaxPairs; i++)
                    WorstCaseLimit[n][i] = (short)row[d++];
                if (LT1)
                    d += 2;
                Pass[n] = (ushort)(short)row[d++];
                Marginal[n] = (ushort)(short)row[d++];
                FourDB[n] = (ushort)(short)row[d++];
            }
        }
        /// <summary>
        /// Series 1..MaxPairs belong to the first set and later series to the second set; the LT1
        /// and non-LT orders swap which label each set gets.
        /// </summary>
        public string getTrailEnd(int series)
        {
            if (LT1)
            {
                if (series <= MaxPairs)
                    return (MainForm.TS.NEXT);
                else
                    return (MainForm.TS.sATTEN);
            }
            else
            {
                if (series <= MaxPairs)
                    return (MainForm.TS.sATTEN);
                else
                    return (MainForm.TS.NEXT);
            }
        }
        /// <summary>
        /// With LT1, both ends are read from the buffer in turn. Otherwise a single set of MaxPairs
        /// series is read, consuming MaxPairs * StopFreqIndex * 2 bytes, and each point is stored
        /// in both ends.
        /// </summary>
        public new int parseGraph(byte[] testData, int Index, ushort StopFreqIndex, ushort StartFreqIndex)
        {
            byte[] tempData = new byte[4];
            Graphs = true;
            GraphData = new short[NeFe][][];
            GraphData[0] = new short[MaxPairs][];
            GraphData[1] = new short[MaxPairs][];

            if (LT1)
            {
                for (int i = 0; i < NeFe; i++)
                {
                    for (int j = 0; j < MaxPairs; j++)
                    {
                        GraphData[i][j] = new short[StopFreqIndex];
                        for (int k = 0; k < StopFreqIndex; k++)
                        {
                            Utilities.swapBytes(tempData, testData, Index);
                            GraphData[i][j][k] = BitConverter.ToInt16(tempData, 0);
                            Index += 2;
                        }
                    }
                }
            }
            else
            {
                for (int j = 0; j < MaxPairs; j++)
                {
                    GraphData[0][j] = new short[StopFreqIndex];
                    GraphData[1][j] = new short[StopFreqIndex];
                    for (int k = 0; k < StopFreqIndex; k++)
                    {
                        Utilities.swapBytes(tempData, testData, Index);
                        GraphData[0][j][k] = BitConverter.ToInt16(tempData, 0);
                        GraphData[1][j][k] = BitConverter.ToInt16(tempData, 0);
                        Index += 2;
                    }
                }
            }

            return Index;
        }

        /// <summary>
        /// Same column scheme as the base FillRowData, but with LT1 each 4-value block is followed
        /// by two zero columns. Each block therefore takes 6 columns either way, and the pass word
        /// lands in column 38 for both pair counts.
        /// </summary>
        public new void FillRowData(ref DataRow row, int TestID)
        {
            int x = 1;
            row[x] = TestID;
            for (int n = 0; n < NeFe; n++)
            {
                for (int j = 0; j < MaxPairs; j++, x++)
                    row[x + 1] = DB[n][j];
                // Worked trace for LT1: after the four values x is 5, the padding writes columns 6
                // and 7, and the next block starts at column 8.
                if (LT1)
                {
                    row[x = x + 1] = 0;
                    row[x = x + 1] = 0;
                }
                for (int j = 0; j < MaxPairs; j++, x++)
                    row[x + 1] = Limit[n][j];
                if (LT1)
                {
                    row[x = x + 1] = 0;
                    row[x = x + 1] = 0;
                }
                for (int j = 0; j < MaxPairs; j++, x++)
                    row[x + 1] = Freq[n][j];
                if (LT1)
                {
                    row[x = x + 1] = 0;
                    row[x = x + 1] = 0;
                }
                for (int j = 0; j < MaxPairs; j++, x++)
                    row[x + 1] = WorstCasedB[n][j];
                if (LT1)
                {
                    row[x = x + 1] = 0;
                    row[x = x + 1] = 0;
                }
                for (int j = 0; j < MaxPairs; j++, x++)
                    row[x + 1] = WorstCaseFreq[n][j];
                if (LT1)
                {
                    row[x = x + 1] = 0;
                    row[x = x + 1] = 0;
                }
                for (int j = 0; j < MaxPairs; j++, x++)
                    row[x + 1] = WorstCaseLimit[n][j];
                if (LT1)
                {
                    row[x = x + 1] = 0;
                    row[x = x + 1] = 0;
                }
                row[x = x + 1] = (short)Pass[n];
                row[x = x + 1] = (short)Marginal[n];
                row[x = x + 1] = (short)FourDB[n];
            }
        }

    }
    /// <summary>
    /// One-ended, four-pair sub-test whose margins count as limit minus value and whose summary
    /// keeps the largest overall reading.
    /// </summary>
    public class ATTENUATION : SubTest
    {
        const int MAX_PAIRS = 4;
        const int NEFE = 1;

        public ATTENUATION(bool LT)
        {
            LT1 = LT;
            MaxPairs = MAX_PAIRS;
            NeFe = NEFE;
            TestType = (int)SubTestTypes.ATN;
            sTestType = Utilities.TS.Attenuation;
        }
    }
}

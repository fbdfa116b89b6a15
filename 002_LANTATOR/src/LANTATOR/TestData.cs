/*
 * Holds per-pair cable test results and turns them into label and value rows. NVP_DATA takes four
 * readings and a set of pair labels, picks which labels apply from the test type in
 * initPairStrings, and getPairDataStrings matches each kept label with a reading. Summary is a
 * plain record of one pair's value, limit and margin, and the RESIST, LENGTH and HEADROOM classes
 * set the pair count, unit text and test type on PairData.
 */
using System;

namespace LANTATOR
{
    public class NVP_DATA
    {
        private const int MAX_PAIRS = 4;
        private const string unit = "";
        public byte MaxPairs {get{return(MAX_PAIRS);}}
        public byte ValidPairs {get { return validPairs; } set { validPairs = value; } }
        private byte validPairs = 0;
        private Int16[] value = new Int16[MAX_PAIRS];
        /// <summary>
        /// Slot 0 holds the limit text and slots 1 to 4 hold the pair labels; a null label marks an
        /// unused pair.
        /// </summary>
        public string[] sPairs = new string[((MAX_PAIRS*3)+2)];

        /// <summary>
        /// NVPVals must hold at least four readings, or the copy loop throws.
        /// </summary>
        public NVP_DATA(Int16[] NVPVals, string[] sPairStrs, string sTestType)
        {
            initPairStrings(sPairStrs, sTestType);
            for (int i = 0; i < MAX_PAIRS; i ++)
            {
                value[i] = NVPVals[i];
            }
        }

        public void initPairStrings(string[] sPairStrs, string sTestType)
        {
            sPairs[0] = LANTATOR.Utilities.TS.sLimit;

            switch(sTestType)
            {
                case "Coaxial Cable" :
                    // Only the first non-null label is replaced, with "Cx" in its own slot, so one
                    // row results however many labels were given.
                    for (int i = 0; i < MaxPairs; i++)
                    {
                        if (sPairStrs[i] != null)
                        {
                            sPairs[i + 1] = "Cx";
                            break;
                        }
                    }
                    validPairs = 1;
                    break;
                case "Twisted Pair" :
                    for (int i = 0; i < MaxPairs; i++)
                    {
                        sPairs[i + 1] = sPairStrs[i];
                        if (sPairs[i + 1] != null)
                            validPairs++;
                    }
                    break;
                // Only the second and fourth labels are kept; the first and third slots are
                // cleared.
                case "Twisted Pair - PoE" :
                    sPairs[1] = null;
                    sPairs[2] = sPairStrs[1];
                    sPairs[3] = null;
                    sPairs[4] = sPairStrs[3];
                    for (int i = 0; i < MaxPairs; i++)
                    {
                        if (sPairs[i + 1] != null)
                            validPairs++;
                    }
                    break;
            }
        }
        public string[][] getPairDataStrings()
        {
            int element = 2;
            // Rows are sized by validPairs, so it must equal the count of non-null labels in slots
            // 1 to 4.
            string[][] Pairdata = new string[validPairs][];
            int index = -1;
            for (int i = 0; i < MaxPairs; i++)
            {
                if (sPairs[i + 1] == null)
                    continue;
                Pairdata[index += 1] = new string[element];
                Pairdata[index][0] = sPairs[i + 1];
                // Readings are taken in row order, not slot order: for PoE, the labels in slots 2
                // and 4 get value[0] and value[1].
                Pairdata[index][1] = value[index].ToString() ;
            }
            return Pairdata;
        }
    }

    public partial class Summary
    {
	public string Pair;
	public decimal Value;
	public decimal Limit;
	public decimal Margin;

        public Summary()
        {
            Pair="";
            Value=0;
            Limit=0;
            Margin=0;
        }
    }

    public class RESIST_DATA : PairData
    {
        private const int MAX_PAIRS = 4;
        private const string unit = "ohms";
	public RESIST_DATA()
        {
            MaxPairs = MAX_PAIRS;
            UnitStr = unit;
            TestType = (int)LANTATOR.UI.TESTType.RESISTANCE;
        }
    }
    public class LENGTH_DATA : PairData
    {
        private const int MAX_PAIRS = 4;
        private string unit = "m.";
 	public LENGTH_DATA()
        {
            MaxPairs = MAX_PAIRS;
            UnitStr = unit;
            TestType = (int)LANTATOR.UI.TESTType.LENGTH;
        }
    }

    public class HEADROOM_DATA : PairData
    {
        private const int MAX_PAIRS = 1;
        private const string unit = "dB";
        public HEADROOM_DATA()
        {
            MaxPairs = MAX_PAIRS;
            UnitStr = unit;
            TestType = (int)LANTATOR.UI.TESTType.CAT_5E_POE;
        }
        /// <summary>
        /// Ignores both arguments and sets one fixed label with a count of one.
        /// </summary>
        public void initPairStrings(string[] sPairStrs, string sTestType)
        {
            sPairs[1] = "headroom";
            ValidPairs = 1;
        }
    }
}

using System;
using System.Data;
using System.Collections;

namespace LANTATOR
{
    /// <summary>
    /// Per-pair impedance results in tenths of an ohm, with the lower and upper limit and the pass
    /// and marginal bits. Record layout as LantekIIDataStructures.IMPED_DATA.Write: four values,
    /// min, max (16 bits each), pass, marginal.
    /// </summary>
    public class IMPED_DATA
    {
        private const int MAX_PAIRS = 4;
        /// <summary>
        /// Also the bit tested in the autotest vector.
        /// </summary>
        const int testType = Utilities.TEST_IMPED;
        public int TestType { get { return testType; } }

        short[] value = new short[MAX_PAIRS];
        short minLimit;
        short maxLimit;
        ushort pass;
        ushort marginal;
        const string unit = "ohms";
        public Summary uData = new Summary();

        byte validPairs = 0;
        public byte ValidPairs { get { return validPairs; } set { validPairs = value; } }

        /// <summary>
        /// Slot 0 holds the limit label, slots 1..4 the labels of pairs 0..3; null marks a pair
        /// that is not present.
        /// </summary>
        public string[] sPairs = new string[MAX_PAIRS + 1];

        public ushort testResult
        {
            get { return (ushort)(pass == 0 ? 0 : 1); }
        }

        public string GetResult
        {
            get { return Utilities.testResult(pass, marginal); }
        }

        public void initPairStrings(string[] sPairStrs, string sTestType)
        {
            sPairs[0] = Utilities.TS.sLimit;
            validPairs = 0;
            switch (sTestType)
            {
                case "Twisted Pair - PoE":
                    sPairs[1] = null;
                    sPairs[2] = sPairStrs[1];
                    sPairs[3] = null;
                    sPairs[4] = sPairStrs[3];
                    break;
                case "Twisted Pair":
                    for (int i = 0; i < MAX_PAIRS; i++)
                        sPairs[i + 1] = sPairStrs[i];
                    break;
                case "Coaxial Cable":
                    for (int i = 0; i < MAX_PAIRS; i++)
                        if (sPairStrs[i] != null)
                            sPairs[i + 1] = Utilities.sCoax;
                    validPairs = 1;
                    return;
            }
            for (int i = 0; i < MAX_PAIRS; i++)
                if (sPairs[i + 1] != null)
                    validPairs++;
        }

        /// <summary>
        /// The summary pair is the one nearest to (or furthest beyond) either limit. Does nothing
        /// unless the impedance bit is set in autoTestVec.
        /// </summary>
        public void initSummaryData(uint autoTestVec)
        {
            if ((autoTestVec & testType) == 0) return;
            int worstMargin = int.MaxValue;
            for (int i = 0; i < MAX_PAIRS; i++)
            {
                if (sPairs[i + 1] == null) continue;
                int toMin = value[i] - minLimit;
                int toMax = maxLimit - value[i];
                int margin = Math.Min(toMin, toMax);
                if (margin < worstMargin)
                {
                    worstMargin = margin;
                    uData.Pair = sPairs[i + 1];
                    uData.Value = value[i] / 10.0M;
                    uData.Limit = (toMin < toMax ? minLimit : maxLimit) / 10.0M;
                    uData.Margin = margin / 10.0M;
                }
            }
        }

        public int parse(byte[] testData, int Index)
        {
            byte[] swap = new byte[4];
            for (int i = 0; i < MAX_PAIRS; i++)
            {
                Utilities.swapBytes(swap, testData, Index);
                value[i] = BitConverter.ToInt16(swap, 0);
                Index += 2;
            }
            Utilities.swapBytes(swap, testData, Index);
            minLimit = BitConverter.ToInt16(swap, 0);
            Index += 2;
            Utilities.swapBytes(swap, testData, Index);
            maxLimit = BitConverter.ToInt16(swap, 0);
            Index += 2;
            Utilities.swapBytes(swap, testData, Index);
            pass = BitConverter.ToUInt16(swap, 0);
            Index += 2;
            Utilities.swapBytes(swap, testData, Index);
            marginal = BitConverter.ToUInt16(swap, 0);
            Index += 2;
            return Index;
        }

        public void FillRowData(ref DataRow row, int TestID)
        {
            row["ParentID"] = TestID;
            row["Value1"] = value[0];
            row["Value2"] = value[1];
            row["Value3"] = value[2];
            row["Value4"] = value[3];
            row["Min"] = minLimit;
            row["Max"] = maxLimit;
            row["Pass"] = (short)pass;
            row["Marginal"] = (short)marginal;
        }

        public void ParseTestData(DataRow row)
        {
            for (int i = 0; i < MAX_PAIRS; i++)
                value[i] = (short)row[i + 2];
            minLimit = (short)row["Min"];
            maxLimit = (short)row["Max"];
            pass = (ushort)(short)row["Pass"];
            marginal = (ushort)(short)row["Marginal"];
        }

        private bool hasLimit
        {
            get { return minLimit != 0 || maxLimit != 0; }
        }

        /// <summary>
        /// Name, result, worst value, blank, pair, then limit and margin when there is a limit
        /// (the layout of CAPAC_DATA.getBriefReport).
        /// </summary>
        public ArrayList getBriefReport()
        {
            ArrayList ret = new ArrayList();
            ret.Add(Utilities.formatTestName(testType));
            ret.Add(hasLimit ? GetResult : MainForm.TS.sNA);
            ret.Add(uData.Value.ToString("0.0") + ' ' + unit);
            ret.Add(String.Empty);
            ret.Add(uData.Pair);
            if (hasLimit)
            {
                ret.Add(uData.Limit.ToString("0.0") + ' ' + unit);
                ret.Add(uData.Margin.ToString("0.0") + ' ' + unit);
            }
            return ret;
        }

        /// <summary>
        /// Name, one value per present pair, the limit range and the result.
        /// </summary>
        public ArrayList getResults()
        {
            ArrayList ret = new ArrayList();
            ret.Add(Utilities.formatTestName(testType));
            for (int i = 0; i < MAX_PAIRS; i++)
                if (sPairs[i + 1] != null)
                    ret.Add((value[i] / 10.0F).ToString("0.0") + ' ' + unit);
            if (hasLimit)
            {
                ret.Add((minLimit / 10.0F).ToString("0.0") + " - " + (maxLimit / 10.0F).ToString("0.0") + ' ' + unit);
                ret.Add(GetResult);
            }
            else
            {
                ret.Add(" ");
                ret.Add(MainForm.TS.sNA);
            }
            return ret;
        }
    }
}

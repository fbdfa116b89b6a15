/*
 * Builds fixed-layout binary records from cable test results and writes them out with a
 * BinaryWriter. Each struct has a Set that fills its fields from a TestSummary, a TEST_HEADER and
 * sometimes raw sweep data, and a Write that emits those fields in a fixed order through
 * MyConvertor. Write returns the first nonzero status it gets and stops there. Set must run before
 * Write, because the arrays that Write reads are only allocated or assigned in Set. TDR_TEST does
 * the most work: it turns raw sweep samples into a clamped or negated curve with a computed length
 * for each point.
 */
using System.IO;
using System.Windows.Forms;
using System;
using ZenroNor;

namespace LantekIIDataStructures
{
    /// <summary>
    /// Fiber attenuation record for two sides. Its two-element Atten and Length arrays each hold
    /// one entry per side.
    /// </summary>
    struct FIBER_TEST
    {
        uint nAutoTestVec;
        ushort[,] WaveLength;
        ushort[,] CoreDiameter;
        string Application;
        FIBER_ATTEN_DATA[] Atten;
        FIBER_LENGTH_DATA[] Length;
        ushort TestFail;

        /// <summary>
        /// Writes the fixed fields, then the two Atten and two Length entries, then two padding
        /// blocks of 12 and 40. Atten and Length are allocated only in Set, so calling Write on a
        /// default instance fails when it indexes them.
        /// </summary>
        public int Write(BinaryWriter bw)
        {
            int nRetVal = 0;
            if ((nRetVal = MyConvertor.Write(bw, nAutoTestVec)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, ref WaveLength, 2, 2, true)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, ref CoreDiameter, 2, 2, true)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, Application, 32)) != 0) return nRetVal;
            for (int i = 0; i < 2; i++)
                if ((nRetVal = Atten[i].Write(bw)) != 0) return nRetVal;
            for (int i = 0; i < 2; i++)
                if ((nRetVal = Length[i].Write(bw)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.PADData(bw, 12)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.PADData(bw, 40)) != 0) return nRetVal;
            return 0;
        }
        public void Set(ref TestSummary Summary, ref TEST_HEADER HeaderInfo)
        {
            nAutoTestVec = 0;
            // The first flag is assigned and the second is ORed in. If both sides ran, the value
            // is 0x600000; if neither ran, it is 0.
            if ((Summary.header.nAutoTestVec & (uint)AutoTestTypes.FATTEN_SIDEA) != 0) nAutoTestVec = 0x200000;
            if ((Summary.header.nAutoTestVec & (uint)AutoTestTypes.FATTEN_SIDEC) != 0) nAutoTestVec |= 0x400000;
            // Only column 0 of each row is filled. Column 1 is zero on a fresh allocation, or
            // keeps whatever an earlier Set left when the array is reused.
            if (WaveLength == null) WaveLength = new ushort[2, 2];
            WaveLength[0, 0] = MyConvertor.AdapterToWaveLength(HeaderInfo.HardwareInfo[0].AdapterID);
            WaveLength[1, 0] = MyConvertor.AdapterToWaveLength(HeaderInfo.HardwareInfo[1].AdapterID);
            if (CoreDiameter == null) CoreDiameter = new ushort[2, 2];
            // The FIBERTYPE summary row gives one value per side, taken from columns 0 and 1.
            CoreDiameter[0, 0] = (ushort)Summary.ResultAtten.SummaryData[(int)SUMMARYDATA_FIBERATTEN_INDEX.FIBERTYPE, 0];
            CoreDiameter[1, 0] = (ushort)Summary.ResultAtten.SummaryData[(int)SUMMARYDATA_FIBERATTEN_INDEX.FIBERTYPE, 1];
            Application = "";
            // When the manufacturer index is -1, Application stays empty. Otherwise every "F " in
            // the test standard is removed, so "F X F Y" becomes "XY".
            if (HeaderInfo.TestInfo.CurrentManufacturerIndex != -1)
            {
                Application = HeaderInfo.CableInfo.sTestStandard;
                Application = Application.Replace("F ", "");
            }
            // Unlike WaveLength and CoreDiameter, these arrays are replaced on every call. Each
            // side's entry is then filled by its own Set.
            Atten = new FIBER_ATTEN_DATA[2];
            Length = new FIBER_LENGTH_DATA[2];
            for (int i = 0; i < 2; i++)
            {
                Atten[i].Set(ref Summary, i);
                Length[i].Set(ref Summary);
            }
            TestFail = HeaderInfo.TestFail;
        }
    }

    /// <summary>
    /// Record for one TDR or OTDR sweep: a header of scalar values followed by a value and a length
    /// for every data point.
    /// </summary>
    struct TDR_TEST
    {
        const int OTDR_FIRED_PNT = 200;
        const int MAX_SLOPE_COL = 6;

        uint nAutoTestVec;
        ushort Channel;
        ushort WaveLength;
        uint NumberofDataPoints;
        uint TotalLength;
        uint MinimumValue;
        uint MaximumValue;
        short[] ImpedanceData;
        int[] LengthData;

        /// <summary>
        /// Writes seven scalar fields and a 40-unit pad, then ImpedanceData and LengthData with
        /// NumberofDataPoints entries each. Both arrays must already hold that many entries, which
        /// Set ensures.
        /// </summary>
        public int Write(BinaryWriter bw)
        {
            int nRetVal = 0;
            if ((nRetVal = MyConvertor.Write(bw, nAutoTestVec)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, Channel)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, WaveLength)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, NumberofDataPoints)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, TotalLength)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, MinimumValue)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, MaximumValue)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.PADData(bw, 40)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, ref ImpedanceData, (int)NumberofDataPoints)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, ref LengthData, (int)NumberofDataPoints)) != 0) return nRetVal;
            return nRetVal;
        }

        /// <summary>
        /// Needs NumberofDataPoints, MinimumValue and MaximumValue to be set already, because it
        /// sizes the arrays from the count and clamps the TDR values with the bounds. It returns -1
        /// if the allocation throws.
        /// </summary>
        private int SetImpedanceGraphdata(ref TEST_HEADER HeaderInfo, ref TDR_SweepData TDRInfo)
        {
            try
            {
                ImpedanceData = new short[NumberofDataPoints];
                LengthData = new int[NumberofDataPoints];
            }
            catch
            {
                return -1;
            }
            if ((HeaderInfo.TestType & (uint)TestTypes.OTDR) != 0)
            {
                int OTDRStart;
                // The start is found again from the same sweep data that Set used, so the point
                // lengths use the same origin as TotalLength.
                OTDRStart = Find_OTDR_Start(ref TDRInfo, Find_OTDR_End(ref TDRInfo));                
                for (int i = 0; i < NumberofDataPoints; i++)
                {
                    // OTDR samples are only negated and are not clamped. Each length is measured
                    // from OTDRStart, so points before the start get negative lengths.
                    ImpedanceData[i] = (short)(TDRInfo.GraphData[i] * -1);
                    LengthData[i] = CalculateOTDRLength(ref TDRInfo, OTDRStart, i);
                }
            }
            else
            {
                for (int i = 0; i < NumberofDataPoints; i++)
                {
                    // TDR samples are inverted against 3900, the same baseline SetTDRMinMax
                    // averages over. They are then clamped into the window it chose: with bounds
                    // 750..1750, a raw 3500 gives 400 and is raised to 750.
                    ImpedanceData[i] = (short)(3900 - TDRInfo.GraphData[i]);
                    if (ImpedanceData[i] > MaximumValue) ImpedanceData[i] = (short)MaximumValue;
                    if (ImpedanceData[i] < MinimumValue) ImpedanceData[i] = (short)MinimumValue;
                    LengthData[i] = CalculateTDRLength(ref TDRInfo, ref HeaderInfo, i);
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the first index below endpoint whose sample is more than 30 below the sample at
        /// OTDR_FIRED_PNT.
        /// </summary>
        private int Find_OTDR_Start(ref TDR_SweepData tdrdata, int endpoint)
        {
            int i;
            // For example, if GraphData[200] is 500, the threshold is 470, and the first sample
            // under 470 marks the start.
            int max = tdrdata.GraphData[OTDR_FIRED_PNT] - 30;
            for (i = 0; i < endpoint; i++)
                if (tdrdata.GraphData[i] < max) return i;
            // Returned when no sample before endpoint drops below the threshold.
            return 275;
        }
        /// <summary>
        /// Scans backward toward index 0, starting just below a reference point near the end of the
        /// sweep. With 2000 points, the reference is 1590 and the scan starts at 1589, looking for
        /// a sample more than 40 above GraphData[1590].
        /// </summary>
        private int Find_OTDR_End(ref TDR_SweepData tdrdata)
        {
            int beginpnt = tdrdata.NumberOfDataPoints - 400;
            if (beginpnt > 10) beginpnt = beginpnt - 10;
            int tempEnd = beginpnt - 1;
            for (; tempEnd > 0; tempEnd--)
                if (tdrdata.GraphData[tempEnd] > (tdrdata.GraphData[beginpnt] + 40))
                    break;
            
            // The loop exits at 0 when no sample rises 40 above the reference; that case and a
            // break at index 1 take the fallback, otherwise the end is taken 5 points
            // before the rise.
            if (tempEnd <= 1) return tdrdata.NumberOfDataPoints - 500;
            else return tempEnd - 5;
        }
        /// <summary>
        /// Starts the window at 330 for the minimum and a slope-table ceiling for the maximum, then
        /// widens both so that every sample of the sweep fits.
        /// </summary>
        private void SetOTDRMinMax(ref TEST_HEADER HeaderInfo, ref TDR_SweepData TDRInfo)
        {
            // RamSlope column 6 supplies the ceiling. A zero there is replaced by 320 when
            // DACADCSettings[10] is nonzero, or by 370 otherwise.
            int Max = TDRInfo.RamSlope[MAX_SLOPE_COL];
            if (Max == 0)
            {
                if (TDRInfo.DACADCSettings[10] != 0)
                    Max = 330 - 10;
                else
                    Max = 370;
            }
            MinimumValue = 330;
            MaximumValue = (uint)Max;
            for (int j = 0; j < TDRInfo.NumberOfDataPoints; j++)
            {
                if (TDRInfo.GraphData[j] < MinimumValue) MinimumValue = (uint)TDRInfo.GraphData[j];
                if (TDRInfo.GraphData[j] > MaximumValue) MaximumValue = (uint)TDRInfo.GraphData[j];
            }
        }
        /// <summary>
        /// Chooses a 1000-wide clamp window for the TDR curve. It compares the measured average
        /// level with the midpoint of the cable's impedance limits.
        /// </summary>
        private void SetTDRMinMax(ref TEST_HEADER HeaderInfo, ref TDR_SweepData TDRInfo)
        {
            uint absavg;
            uint pl_avg = 0;
            int x;
            int endpnt = TDRInfo.NumberOfDataPoints - 150;

            // Sums 3900 minus each sample from index 75 up to N-151. That is N-225 samples, which
            // matches the divisor below: with 1000 points it averages 775 samples.
            for (x = 75; x < endpnt; x++)
                pl_avg = pl_avg + (uint)(3900 - TDRInfo.GraphData[x]);
            pl_avg = (pl_avg / (uint)(TDRInfo.NumberOfDataPoints - 75 - 150));

            absavg = (uint)(HeaderInfo.CableInfo.nImpedanceMax + HeaderInfo.CableInfo.nImpedanceMin) / 2;
            // A difference of more than 40 centers the window on the measured average and skews it
            // toward the limit midpoint. For example, with pl_avg 1000 and absavg 1100 it gives
            // 750..1750. Otherwise the window is the midpoint plus or minus 500.
            if (Math.Abs((long)absavg - (long)pl_avg) > 40)
            {
                if (absavg < pl_avg)
                {
                    MinimumValue = pl_avg - 750;
                    MaximumValue = pl_avg + 250;
                }
                else
                {
                    MinimumValue = pl_avg - 250;
                    MaximumValue = pl_avg + 750;
                }
            }
            else
            {
                MinimumValue = absavg - 500;
                MaximumValue = absavg + 500;
            }
        }

        /// <summary>
        /// Index 75 is the zero point. The slope entry chosen by DACADCSettings[9] is halved, then
        /// scaled by the channel's propagation rate times 3 over 1,000,000. With index 175, slope
        /// 100 and rate 700, this gives 5000, then 10.5, truncated to 10.
        /// </summary>
        private int CalculateTDRLength(ref TDR_SweepData TDRInfo, ref TEST_HEADER HeaderInfo, int index)
        {
            long length = ((index - 75) * TDRInfo.RamSlope[TDRInfo.DACADCSettings[9]]) / 2;            
            // Channel is used as a 1-based index into nPropRate, so Set assigns it before any
            // length is computed.
            length = (length * HeaderInfo.CableInfo.nPropRate[Channel-1] * 3) / 1000000;
            return (int)length;
        }

        /// <summary>
        /// Multiplies the point offset from StartPoint by DACADCSettings[2] and by half the
        /// selected slope, then by 201 over 1,000,000. With offset 100, setting 10 and slope 50:
        /// 1000, then 25000, then 5.025, truncated to 5.
        /// </summary>
        private int CalculateOTDRLength(ref TDR_SweepData TDRInfo, int StartPoint, int index)
        {
            long length = index - StartPoint;
            length = length * TDRInfo.DACADCSettings[2];
            length = (length * (uint)TDRInfo.RamSlope[TDRInfo.DACADCSettings[9]]) / 2;
            length = (length * 201) / 1000000;
            return (int)length;
        }

        /// <summary>
        /// The order matters here. Channel and the point count are needed by the length and
        /// allocation steps, and the min/max window must exist before SetImpedanceGraphdata clamps
        /// against it. The method returns that call's status.
        /// </summary>
        public int Set(ref TestSummary Summary, ref TEST_HEADER HeaderInfo, ref TDR_SweepData TDRInfo)
        {
 	        nAutoTestVec = 0;
            // For OTDR, nAutoTestVec is 3 when DACADCSettings[10] is zero; otherwise it is 1 when
            // DACADCSettings[9] is 7, and 2 for any other value. For plain TDR it stays 0.
            if ((HeaderInfo.TestType & (uint)TestTypes.OTDR) != 0)
            {
                if (TDRInfo.DACADCSettings[10] == 0)
                    nAutoTestVec = 3;
                else
                {
                    if (TDRInfo.DACADCSettings[9] == 7)
                        nAutoTestVec = 1;
                    else
                        nAutoTestVec = 2;
                }
            }
            Channel = TDRInfo.DACADCSettings[7];
            WaveLength = 0;
            NumberofDataPoints = (uint)TDRInfo.NumberOfDataPoints;
            if ((HeaderInfo.TestType & (uint)TestTypes.OTDR) != 0)
            {
                SetOTDRMinMax(ref HeaderInfo, ref TDRInfo);
                int OTDREnd;
                OTDREnd = Find_OTDR_End(ref TDRInfo);
                // OTDR total length is the distance from the detected start to the detected end.
                TotalLength = (uint)CalculateOTDRLength(ref TDRInfo, Find_OTDR_Start(ref TDRInfo, OTDREnd), OTDREnd);
            }
            else
            {
                SetTDRMinMax(ref HeaderInfo, ref TDRInfo);
                // TDR total length is taken at N-150, the same point where the averaging window in
                // SetTDRMinMax ends.
                TotalLength = (uint)CalculateTDRLength(ref TDRInfo, ref HeaderInfo, TDRInfo.NumberOfDataPoints - 150);
            }
            return SetImpedanceGraphdata(ref HeaderInfo, ref TDRInfo);
        }
    }

    /// <summary>
    /// Twisted-pair graph curves, plus a limit table with one row per test type, cut off at a stop
    /// frequency index.
    /// </summary>
    struct TwistedPairGraphData
    {
        short[,,] Next;
        short[,] Attn;
        short[,,] ACRNext;
        short[,,] ReturnLoss;
        short[,,] PowerSumNext;
        short[,,] Elfext;
        short[,,] PowerSumElfext;
        short[,] LimitTable;
        const int ATTEN_STANDARD = 1;
        const int NumberOfNextPairPos = 2;
        const int NumberOfPairCombinations = 6;
        const int NumberOfPairs = 4;
        const int NumberOfSplitPairCombinations = 12;
        const int NumberOfTestTypes = 7;

        /// <summary>
        /// For each test bit set in AutotestVec, writes that curve and then its limit row, in a
        /// fixed order. The same StopFreqIndex as in Set should be passed so that the LimitTable
        /// columns exist.
        /// </summary>
        public int Write(BinaryWriter bw, int StopFreqIndex, uint AutotestVec)
        {
            int nRetVal=0;
            // The incoming index is inclusive, so adding 1 turns it into a column count: index 99
            // writes 100 columns.
            StopFreqIndex = StopFreqIndex + 1;
            if ((AutotestVec & (uint)AutoTestTypes.NEXT) != 0)
            {
                if ((nRetVal = MyConvertor.Write(bw, ref Next, NumberOfNextPairPos, NumberOfPairCombinations, StopFreqIndex)) != 0) return nRetVal;
                if ((nRetVal = MyConvertor.Write(bw, ref LimitTable, (int)AutoTestTypes.NEXT_COL, StopFreqIndex, false)) != 0) return nRetVal;
            }
            if ((AutotestVec & ((uint)AutoTestTypes.ATTEN)) != 0)
            {
                if ((nRetVal = MyConvertor.Write(bw, ref Attn, NumberOfPairs, StopFreqIndex, true)) != 0) return nRetVal;
                // Attenuation and ACR-NEXT both write limit row ATTEN_STANDARD rather than a row
                // of their own.
                if ((nRetVal = MyConvertor.Write(bw, ref LimitTable, ATTEN_STANDARD, StopFreqIndex, false)) != 0) return nRetVal;
            }
            if ((AutotestVec & ((uint)AutoTestTypes.ACRN)) != 0)
            {
                if ((nRetVal = MyConvertor.Write(bw, ref ACRNext, NumberOfNextPairPos, NumberOfPairs, StopFreqIndex)) != 0) return nRetVal;
                if ((nRetVal = MyConvertor.Write(bw, ref LimitTable, ATTEN_STANDARD, StopFreqIndex, false)) != 0) return nRetVal;
            }
            if ((AutotestVec & ((uint)AutoTestTypes.RL)) != 0)
            {
                if ((nRetVal = MyConvertor.Write(bw, ref ReturnLoss, NumberOfNextPairPos, NumberOfPairs, StopFreqIndex)) != 0) return nRetVal;
                if ((nRetVal = MyConvertor.Write(bw, ref LimitTable, (int)AutoTestTypes.RL_COL, StopFreqIndex, false)) != 0) return nRetVal;
            }
            if ((AutotestVec & ((uint)AutoTestTypes.PSN)) != 0)
            {
                if ((nRetVal = MyConvertor.Write(bw, ref PowerSumNext, NumberOfNextPairPos, NumberOfPairs, StopFreqIndex)) != 0) return nRetVal;
                if ((nRetVal = MyConvertor.Write(bw, ref LimitTable, (int)AutoTestTypes.PSNEXT_COL, StopFreqIndex, false)) != 0) return nRetVal;
            }
            if ((AutotestVec & ((uint)AutoTestTypes.ELFN)) != 0)
            {
                if ((nRetVal = MyConvertor.Write(bw, ref Elfext, NumberOfNextPairPos, NumberOfSplitPairCombinations, StopFreqIndex)) != 0) return nRetVal;
                if ((nRetVal = MyConvertor.Write(bw, ref LimitTable, (int)AutoTestTypes.ELFEXT_COL, StopFreqIndex, false)) != 0) return nRetVal;
            }
            if ((AutotestVec & ((uint)AutoTestTypes.PSELFN)) != 0)
            {
                if ((nRetVal = MyConvertor.Write(bw, ref PowerSumElfext, NumberOfNextPairPos, NumberOfPairs, StopFreqIndex)) != 0) return nRetVal;
                if ((nRetVal = MyConvertor.Write(bw, ref LimitTable, (int)AutoTestTypes.PSELFEXT_COL, StopFreqIndex, false)) != 0) return nRetVal;
            }
            return nRetVal;
        }

        /// <summary>
        /// Takes the curves from GraphData and builds a limit table of seven rows by
        /// StopFreqIndex+1 columns. It returns -1 if that allocation throws, for example when
        /// StopFreqIndex is below -1.
        /// </summary>
        public int Set(ref ZenroNor.TwistedPairGraphData GraphData, int StopFreqIndex)
        {
            Next = GraphData.NEXT;
            Attn = GraphData.Attenuation;
            ACRNext = GraphData.ACRNEXT;
            ReturnLoss = GraphData.ReturnLoss;
            PowerSumNext = GraphData.PSNEXT;
            Elfext = GraphData.ELFEXT;
            PowerSumElfext = GraphData.PSELFEXT;
            try
            {
                LimitTable = new short[NumberOfTestTypes,StopFreqIndex+1];
            }
            catch
            {
                return -1;
            }
            for (int i = 0; i < NumberOfTestTypes; i++)
            {
                for (int x = 0; x <= StopFreqIndex; x++)
                {
                    switch (i)
                    {
                        // Power-sum limits are derived from the pairwise ones: a NEXT limit of 400
                        // at column x gives a PSNEXT limit of 370. The same 30 offset applies from
                        // ELFEXT to PSELFEXT. Every other row is copied unchanged.
                        case (int)AutoTestTypes.PSNEXT_COL:
                            LimitTable[i, x] = (short)(GraphData.LimitTable[(int)AutoTestTypes.NEXT_COL, x]-30);
                            break;
                        case (int)AutoTestTypes.PSELFEXT_COL:
                            LimitTable[i, x] = (short)(GraphData.LimitTable[(int)AutoTestTypes.ELFEXT_COL, x]-30);
                            break;
                        default:
                            LimitTable[i, x] = GraphData.LimitTable[i, x];
                            break;
                    }                        
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// Per-pair power-sum ACR summary for one end, selected by nefe, with pass and marginal flags.
    /// </summary>
    struct PSACRN_DATA
    {
        const int NumberOfSummaryRows = 6;
        const int NumberOfPairs = 4;

        short[,] SummaryData;
        ushort nPass;
        ushort marginal;
        ushort SpecialRule;

        public int Write(BinaryWriter bw)
        {
            int nRetVal = 0;
            if ((nRetVal = MyConvertor.Write(bw, ref SummaryData, NumberOfSummaryRows, NumberOfPairs, true)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, nPass)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, marginal)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, SpecialRule)) != 0) return nRetVal;
            return nRetVal;
        }
        /// <summary>
        /// nefe indexes ResultPSACR directly and also selects the nibble of the special-rule byte,
        /// so only 0 and 1 are meaningful.
        /// </summary>
        public void Set (ref TestSummary Summary, ref TEST_HEADER HeaderInfo, int nefe)
        {
            int marginpnt = 0;
            int bitshift = 0;
            if (nefe == 1) bitshift = 4;
            if (SummaryData == null) SummaryData = new short[NumberOfSummaryRows, NumberOfPairs];
            marginal = 0;
            // With ACR4dB_PSACR4dB of 0x35, nefe 0 gives 5 and nefe 1 gives 3.
            SpecialRule = (ushort)((Summary.header.ACR4dB_PSACR4dB >> bitshift) & 0x0f);
            nPass = Summary.ResultPSACR[nefe].nPass;
            for (int i = 0; i < NumberOfPairs; i++)
            {
                // Three summary rows are copied for every pair, including pairs skipped below.
                // Rows 3 to 5 are zeroed.
                for (int x = 0; x < 3; x++) SummaryData[x, i] = Summary.ResultPSACR[nefe].SummaryData[x, i];
                SummaryData[3, i] = 0; SummaryData[4, i] = 0; SummaryData[5, i] = 0;
                // Pair i is checked only when bit i+1 of nPairs is set. Bit 0 of nPairs is never
                // tested.
                if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0) continue;
                // The marginal bit for pair i is set when rows 0 and 1 differ by at most 2. For
                // example, 100 and 102 set it, while 100 and 103 do not.
                marginpnt = SummaryData[1, i] - SummaryData[0, i];
                if (Math.Abs(marginpnt) <= 2)
                    marginal |= (ushort)((uint)1 << i);
            }
        }

    }

    /// <summary>
    /// Same layout and rules as PSACRN_DATA, except that it copies four summary rows and takes its
    /// special-rule nibble from RL3dB_PSNEXT4dB.
    /// </summary>
    struct PSNEXT_DATA
    {
        const int NumberOfSummaryRows = 6;
        const int NumberOfPairs = 4;

        short[,] SummaryData;
        ushort nPass;
        ushort marginal;
        ushort SpecialRule;

        public int Write(BinaryWriter bw)
        {
            int nRetVal = 0;
            if ((nRetVal = MyConvertor.Write(bw, ref SummaryData, NumberOfSummaryRows, NumberOfPairs, true)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, nPass)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, marginal)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, SpecialRule)) != 0) return nRetVal;
            return nRetVal;
        }
        public void Set(ref TestSummary Summary, ref TEST_HEADER HeaderInfo, int nefe)
        {
            int marginpnt = 0;
            int bitshift = 0;
            if (nefe == 1) bitshift = 4;
            if (SummaryData == null) SummaryData = new short[NumberOfSummaryRows, NumberOfPairs];
            marginal = 0;
            SpecialRule = (ushort)((Summary.header.RL3dB_PSNEXT4dB >> bitshift) & 0x0f);
            nPass = Summary.ResultPSNEXT[nefe].nPass;
            for (int i = 0; i < NumberOfPairs; i++)
            {
                for (int x = 0; x < 4; x++) SummaryData[x, i] = Summary.ResultPSNEXT[nefe].SummaryData[x, i];
                SummaryData[4, i] = 0; SummaryData[5, i] = 0;
                if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0) continue;
                marginpnt = SummaryData[1, i] - SummaryData[0, i];
                if (Math.Abs(marginpnt) <= 2)
                    marginal |= (ushort)((uint)1 << i);
            }
        }
    }
    /// <summary>
    /// Same layout as PSNEXT_DATA, filled from ResultPSElefext. SpecialRule is always 0 and nefe is
    /// not used to shift anything.
    /// </summary>
    struct PSACRF_DATA
    {
        const int NumberOfSummaryRows = 6;
        const int NumberOfPairs = 4;

        short[,] SummaryData;
        ushort nPass;
        ushort marginal;
        ushort SpecialRule;

        public int Write(BinaryWriter bw)
        {
            int nRetVal = 0;
            if ((nRetVal = MyConvertor.Write(bw, ref SummaryData, NumberOfSummaryRows, NumberOfPairs, true)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, nPass)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, marginal)) != 0) return nRetVal;
            if ((nRetVal = MyConvertor.Write(bw, SpecialRule)) != 0) return nRetVal;
            return nRetVal;
        }
        public void Set(ref TestSummary Summary, ref TEST_HEADER HeaderInfo, int nefe)
        {
            int marginpnt = 0;
            if (SummaryData == null) SummaryData = new short[NumberOfSummaryRows, NumberOfPairs];
            marginal = 0;
            nPass = Summary.ResultPSElefext[nefe].nPass;
            SpecialRule = 0;
            for (int i = 0; i < NumberOfPairs; i++)
            {
                for (int x = 0; x < 4; x++) SummaryData[x, i] = Summary.ResultPSElefext[nefe].SummaryData[x, i];
                SummaryData[4, i] = 0; SummaryData[5, i] = 0;
                if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0) continue;
                marginpnt = SummaryData[1, i] - SummaryData[0, i];
                if (Math.Abs(marginpnt) <= 2)
                    marginal |= (ushort)((uint)1 << i);
            }
        }
    }
}

/*
 * Converts one cable test result, held in ZenroNor.TestSummary, into a set of fixed-layout records
 * and writes them in binary through ZenroNor.MyConvertor. TEST_HEADER.Set fills the header from
 * the summary. TWISTEDPAIR_TEST.Set then passes that header to each per-measurement struct, which
 * copies its readings and builds a marginal bitmask for pairs or pair combinations that are
 * selected in CableInfo.nPairs and whose values fall inside a small window. Every Write method
 * emits its fields in a fixed order and returns the first nonzero status it gets, or 0 when
 * everything was written. Set must run before Write, because the arrays that are written are only
 * filled or allocated by Set.
 */
using System;

namespace LantekIIDataStructures
{
  
    /// <summary>
    /// Headroom record. dB and the pass bits come from the summary, while Limit and marginal are
    /// always written as 0 because Set clears them.
    /// </summary>
    internal struct HEADROOM_DATA
    {
        short dB;
        short Limit;
        ushort nPass;            // bit setting
        ushort marginal;            // bit setting
       
        /// <summary>
        /// Writes dB, Limit, nPass and marginal in that order. The else-if chain stops at the first
        /// nonzero result from MyConvertor.Write and returns it, so a returned 0 means all four
        /// fields went out.
        /// </summary>
        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, dB)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, Limit)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, marginal)) != 0) return r;
            else return r;
        }
        /// <summary>
        /// Only ResultHeadroom is read. No header is needed because no pair selection or limit
        /// check is done here.
        /// </summary>
        public void Set(ref ZenroNor.TestSummary Summary)
        {
            dB = Summary.ResultHeadroom.ndB;
            nPass = Summary.ResultHeadroom.nPass;
            Limit = 0;
            marginal = 0;
        }
    }


    /// <summary>
    /// Record with one column per ordered combination of two distinct pairs: 6 rows by 12 columns.
    /// Rows 0 to 3 come from the summary and rows 4 and 5 are written as zero.
    /// </summary>
    internal struct ACRF_DATA
    {
        short[,] SummaryData;//  [LANTEK2_MAXACREF_VECTORS][LANTEK2_MAX_BASIC_RESULTS];
        ushort nPass;            // bit setting
        ushort marginal;            // bit setting
        ushort SpecialRule;           //for display the 3db or 4db nf some combination

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            // The 6 by 12 dimensions passed here must match the array allocated in Set, or the
            // written layout and the buffer disagree.
            if ((r = ZenroNor.MyConvertor.Write(bw, ref SummaryData,6, 12,true )) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, marginal)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, SpecialRule)) != 0) return r;
            else return r;
        }

        /// <summary>
        /// nefe picks which entry of Summary.ResultElfext is copied; TWISTEDPAIR_TEST calls this
        /// with 0 and then 1.
        /// </summary>
        public void Set(ref ZenroNor.TestSummary Summary, ref TEST_HEADER HeaderInfo, int nefe)
        {
            int aa;

            // Allocated only when missing; later calls overwrite the same array.
            if (SummaryData == null) SummaryData = new short[6, 12];
            marginal = 0;
            SpecialRule = 0; 
            nPass = Summary.ResultElfext[nefe].nPass;
            // j numbers the ordered combinations (i, k) with i != k, so the 16 iterations give 12
            // columns: (0,1)=0, (0,2)=1, (0,3)=2, (1,0)=3, and so on up to (3,2)=11. j starts at
            // -1 because it is incremented before it is used.
            for (int i = 0, j = -1; i < 4; i++)
                for (int k = 0; k < 4; k++)
                {
                    if (i != k)
                    {
                        j++;
                        for (int m = 0; m < 4; m++)
                            SummaryData[m, j] = Summary.ResultElfext[nefe].SummaryData[m, j];
                        SummaryData[4, j] = 0; ; SummaryData[5, j] = 0;
                        // The nPairs bit (2 << i) selects pair i, so pair 0 is bit value 2 and
                        // pair 3 is 16. Both pairs of the combination must be selected. Data is
                        // still copied for unselected combinations, but they never get a marginal
                        // bit.
                        if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0 || (HeaderInfo.CableInfo.nPairs & (2 << k)) == 0) continue; //the pair is not selected
                        // A combination is marginal when rows 1 and 0 differ by at most 2. For
                        // example, 16 and 14 give 2 and set bit j, while 16 and 13 give 3 and are
                        // skipped.
                        aa = SummaryData[1, j] - SummaryData[0, j];
                        if (Math.Abs(aa) > 2) continue;
                        marginal |= (ushort)(1 << j);
                    }
                }

        }
    }


    /// <summary>
    /// Delay and skew record with four per-pair readings each, their limits taken from the header,
    /// and per-pair pass and marginal masks.
    /// </summary>
    internal struct DELAY_DATA
    {
        short[] Delay;//  [LANTEK_PAIRS];
        short[] Skew;//  [LANTEK_PAIRS];
        short LimitDelay;
        short LimitSkew;
        ushort nPass;            // bit setting
        ushort marginal;            // bit setting

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, ref Delay, 4)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, ref Skew, 4)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, LimitDelay)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, LimitSkew)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, marginal)) != 0) return r;
            else return r;
        }

        public void Set(ref ZenroNor.TestSummary Summary, ref TEST_HEADER HeaderInfo)
        {
            // Set reads indexes 0 to 3 of Delay and Skew, and Write writes 4 entries of each.
            Delay = Summary.ResultDelay.nDelay;
            Skew = Summary.ResultDelay.nSkew;
            nPass = Summary.ResultDelay.nPass;
            LimitDelay = HeaderInfo.CableInfo.nDelayLimit;
            LimitSkew = HeaderInfo.CableInfo.nSkewLimit;
            marginal = 0;

            for (int i = 0; i < 4; i++)
            {
                // Unselected pairs are skipped, so their marginal bit stays clear.
                if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0)
                    continue;
                // With TestType 4 only pairs 1 and 3 are checked.
                if ((HeaderInfo.TestType == 4 && i != 1 && i != 3)) continue;
                // Delay is marginal within 3 percent of LimitDelay, using integer arithmetic. With
                // limit 500 and delay 490, 10*100/500 = 2, so the pair is marked; a delay of 480
                // gives 4 and is not marked. A zero limit skips the test and so avoids division by
                // zero.
                if (LimitDelay != 0 && (Math.Abs(Delay[i] - LimitDelay) * 100 / LimitDelay) <= 3)
                    marginal |= (ushort)(1 << i);
                // Skew uses an absolute window of 15 units around LimitSkew instead of a
                // percentage. Either test can set the same pair bit.
                if (LimitSkew != 0 && (Math.Abs(Skew[i] - LimitSkew) <=15))
                    marginal |= (ushort)(1 << i);
            }
        }
    }
    /// <summary>
    /// Impedance record with four per-pair readings, an optional min and max limit, and per-pair
    /// pass and marginal masks.
    /// </summary>
    internal struct IMPED_DATA
    {
        short[] Imped;// [LANTEK_PAIRS];
        short MinLimit;
        short MaxLimit;
        ushort nPass;            // bit setting
        ushort marginal;            // bit setting

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, ref Imped, 4)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, MinLimit)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, MaxLimit)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, marginal)) != 0) return r;
            else return r;
        }


        public void Set(ref ZenroNor.TestSummary Summary, ref TEST_HEADER HeaderInfo)
        {
            Imped = Summary.ResultImpedance.nImped;
            nPass = Summary.ResultImpedance.nPass;
            MinLimit = 0;
            MaxLimit= 0;
            marginal = 0;
            // Limits are taken, and marginal is checked, only when a pass mask is present, or when
            // the standard is tested for impedance and at least one limit is nonzero. Otherwise
            // both limits stay 0 and marginal stays empty.
            if (nPass != 0 || (ZenroNor.MyConvertor.IsImpedanceTestedForPassFail(HeaderInfo.CableInfo.sTestStandard)
                && (HeaderInfo.CableInfo.nImpedanceMin != 0 || HeaderInfo.CableInfo.nImpedanceMax != 0)))
            {
                MinLimit = HeaderInfo.CableInfo.nImpedanceMin;
                MaxLimit = HeaderInfo.CableInfo.nImpedanceMax;
                for (int i = 0; i < 4; i++)
                {
                  if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0) 
                continue;
                  // A pair is marginal within 50 units of either limit. For example, MinLimit 850,
                  // MaxLimit 1150 and a reading of 890 give 40 from the minimum, so the bit is
                  // set.
                  if (Math.Abs(Imped[i] - MinLimit) <= 50 || Math.Abs(Imped[i] - MaxLimit) <= 50) 
                marginal |= (ushort)(1 << i);
                }
            }
        }


    }


    /// <summary>
    /// Return loss record: 6 rows by 4 pair columns. Rows 0 to 3 come from the summary and rows 4
    /// and 5 are zero.
    /// </summary>
    internal struct RTNLOSS_DATA
    {
        short[,] SummaryData;//  [LANTEK2_MAXACR_VECTORS][LANTEK2_MAX_BASIC_RESULTS];
        ushort nPass;            // bit setting
        ushort marginal;            // bit setting
        ushort SpecialRule;           //for display the 3db or 4db nf some combination

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, ref SummaryData, 6, 4,true)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, marginal)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, SpecialRule)) != 0) return r;
            else return r;
        }

        public void Set(ref ZenroNor.TestSummary Summary, ref TEST_HEADER HeaderInfo, int nefe)
        {
            int aa;
            int nw = 8;
            if (nefe == 1) nw = 12;
            if (SummaryData == null) SummaryData = new short[6, 4];
            marginal = 0;
            // SpecialRule takes one 4-bit group of header.RL3dB_PSNEXT4dB: bits 8 to 11 for nefe 0
            // and bits 12 to 15 for nefe 1. For a value of 0x3A00, nefe 1 gives (0x3A00 >> 12) &
            // 15 = 3 and nefe 0 gives 10.
            SpecialRule = (ushort)((Summary.header.RL3dB_PSNEXT4dB >>nw) & 15);
            nPass = Summary.ResultReturnLoss[nefe].nPass;
            // Columns here are the four pairs, so the marginal bit index equals the pair index.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                    SummaryData[j, i] = Summary.ResultReturnLoss[nefe].SummaryData[j, i];
                SummaryData[4, i] = 0; SummaryData[5, i] = 0; 
                if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0) continue; //the pair is not selected
                // This uses the same window as the other summary tables: rows 1 and 0 within 2 of
                // each other mark the pair.
                aa = SummaryData[1, i] - SummaryData[0, i];
                if (Math.Abs(aa) > 2) continue;
                marginal |= (ushort)(1 << i); 
            }

        }
    }
    /// <summary>
    /// Same layout as the return loss record, but only rows 0 to 2 come from Summary.ResultACR;
    /// rows 3 to 5 are written as zero.
    /// </summary>
    internal struct ACRN_DATA
    {
        short[,] SummaryData;//  [LANTEK2_MAXRTN_VECTORS][LANTEK2_MAX_BASIC_RESULTS];
        ushort nPass;            // bit setting
        ushort marginal;            // bit setting
        ushort SpecialRule;           //for display the 3db or 4db nf some combination

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, ref SummaryData,6, 4,true)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, marginal)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, SpecialRule)) != 0) return r;
            else return r;
        }
        public void Set(ref ZenroNor.TestSummary Summary, ref TEST_HEADER HeaderInfo, int nefe)
        {
            int aa;

            int nw = 8;
            if (nefe == 1) nw = 12;
            if (SummaryData == null) SummaryData = new short[6, 4];
            marginal = 0;
            // Bits 8 to 11 of ACR4dB_PSACR4dB are used for nefe 0, and bits 12 to 15 for nefe 1.
            SpecialRule =(ushort)((Summary.header.ACR4dB_PSACR4dB >> nw) & 15);
            nPass = Summary.ResultACR[nefe].nPass;
            for (int i = 0; i < 4; i++)
            {
                    for (int j = 0; j <3; j++)
                    SummaryData[j, i] = Summary.ResultACR[nefe].SummaryData[j, i];
                    SummaryData[3, i] = 0; SummaryData[4, i] = 0; SummaryData[5, i] = 0;
                if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0) continue; //the pair is not selected
                aa = SummaryData[1, i] - SummaryData[0, i];
                if (Math.Abs(aa) > 2) continue;
                marginal |= (ushort)(1 << i);
            }
        }
    }
    /// <summary>
    /// Attenuation has a single result set, so Set takes no nefe and SpecialRule is always 0.
    /// </summary>
    internal struct ATTEN_DATA
    {
        short[,] SummaryData;//  [LANTEK2_MAX_BASIC_RESULTS][LANTEK_PAIRS];
        ushort nPass;            // bit setting
        ushort marginal;            // bit setting
        ushort SpecialRule;           //for display the 3db or 4db nf some combination

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, ref SummaryData, 6, 4,true)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, marginal)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, SpecialRule)) != 0) return r;
            else return r;
        }

        public void Set(ref ZenroNor.TestSummary Summary, ref TEST_HEADER HeaderInfo)
        {
            int aa;
            if (SummaryData == null) SummaryData = new short[6, 4];
            marginal = 0;
            SpecialRule = 0 ;
            nPass = Summary.ResultAtten.nPass;
            for (int i = 0; i < 4;i++)
            {
                for (int j = 0; j < 4; j++)
                    SummaryData[j, i] = Summary.ResultAtten.SummaryData[j, i]; 
                SummaryData[4, i] = 0;SummaryData[5, i] = 0;
                if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0) continue; //the pair is not selected
                  // A pair whose row 1 value is 30 or less is never marginal, even when rows 0 and
                  // 1 are within 2. For example, row 1 = 30 is skipped, while row 1 = 31 with row
                  // 0 = 29 is marked.
                  if (SummaryData[1,i] <= 30) continue;
                  aa = SummaryData[1, i] - SummaryData[0, i];
                  if (Math.Abs(aa) > 2) continue;
                  marginal |= (ushort)(1 << i); 


            }
        }
    }


    /// <summary>
    /// NEXT record with 6 columns, one per unordered combination of two pairs.
    /// </summary>
    internal struct NEXT_DATA
    {
        short[,] SummaryData;//  [LANTEK2_MAXNEXT_VECTORS][LANTEK2_MAX_BASIC_RESULTS];
        ushort nPass;            // bit setting
        ushort marginal;            // bit setting
       ushort SpecialRule;           //for display the 3db or 4db nf some combination

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, ref SummaryData, 6, 6,true)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, marginal)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, SpecialRule)) != 0) return r;
            else return r;
        }

        public void Set(ref ZenroNor.TestSummary Summary, ref TEST_HEADER HeaderInfo, int nefe)
        {
            int aa;

            int nw = 0;
            if (nefe == 1) nw = 6;
            if (SummaryData == null) SummaryData = new short[6,6];
            marginal = 0;
            // SpecialRule takes 6 bits of header.NEXT4dB, one per combination: bits 0 to 5 for
            // nefe 0 and bits 6 to 11 for nefe 1. With NEXT4dB = 0x0FC0, nefe 0 gives 0 and nefe 1
            // gives 63.
            SpecialRule = (ushort)(((Summary.header.NEXT4dB) >>nw) & 63);
            nPass = Summary.ResultNEXT[nefe].nPass;
            // Only i < k is visited, so j runs (0,1)=0, (0,2)=1, (0,3)=2, (1,2)=3, (1,3)=4,
            // (2,3)=5. j advances in the inner loop header, so a continue still moves on to the
            // next column.
            for (int i = 0, j = 0; i < 3; i++)
            {
                for (int k = i + 1; k < 4; k++, j++)
                {
                    for (int m = 0; m < 4; m++)
                        SummaryData[m, j] = Summary.ResultNEXT[nefe].SummaryData[m, j];
                    SummaryData[4, j] = 0; SummaryData[5, j] = 0;
                    if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0 || (HeaderInfo.CableInfo.nPairs & (2 << k)) == 0) continue; //the pair is not selected
                    aa = SummaryData[1, j] - SummaryData[0, j];
                    if (Math.Abs(aa) > 2) continue;
                    marginal |= (ushort)(1 << j);

                    }
            }
            
        }
    }


    /// <summary>
    /// Capacitance readings and their limit are held as int, unlike the short fields of the other
    /// records.
    /// </summary>
    internal struct CAPAC_DATA
    {
        int[] Cap;// [LANTEK_PAIRS];
        int Limit;
        ushort nPass;            // bit setting
        ushort marginal;            // bit setting

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, ref Cap,4)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, Limit)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, marginal)) != 0) return r;
            else return r;
        }
        public void Set(ref ZenroNor.TestSummary Summary, ref TEST_HEADER HeaderInfo)
        {
            Cap = Summary.ResultCapacitance.nCapac;
            nPass = Summary.ResultCapacitance.nPass;
            Limit = 0;
            marginal = 0;
            // The limit comes from Summary.CableInfo, not from HeaderInfo.CableInfo, which
            // TEST_HEADER.Set passes through ChangeCablePairSpec. Pair selection below still uses
            // HeaderInfo.
            if (nPass != 0 || (ZenroNor.MyConvertor.IsCapTestedForPassFail(ref Summary.CableInfo)  && Summary.CableInfo.nCapMax != 0 ))//displayed and have limit
            {
                Limit = Summary.CableInfo.nCapMax;
            }

            // With no limit nothing can be marginal, and returning here also keeps the percentage
            // below from dividing by zero.
            if (Limit == 0) return;
            for (int i = 0; i < 4; i++)
            {
                    if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0) continue; //the pair is not selected
                    // Marginal within 2 percent, truncated. With limit 5000, a reading of 4900
                    // gives 100*100/5000 = 2 and is marked; 4890 gives 2.2, truncated to 2, and is
                    // also marked; 4850 gives 3 and is not marked.
                    if (Math.Abs(Limit - Cap[i]) * 100 / Limit <= 2)
                    marginal |= (ushort)(1 << i);
            }
        }
    };
    /// <summary>
    /// Length record with four per-pair readings, the length limit, and per-pair pass and marginal
    /// masks.
    /// </summary>
    internal struct LENGTH_DATA
    {
        short[] Length;/// [LANTEK_PAIRS];
        short Limit;
        ushort nPass;            // bit setting
        ushort marginal;            // bit setting

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, ref Length, 4)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, Limit)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, marginal)) != 0) return r;
            else return r;
        }
        public void Set(ref ZenroNor.TestSummary Summary, ref TEST_HEADER HeaderInfo)
        {
            int Alow;
            Length = Summary.ResultLength.nLength;
            nPass = Summary.ResultLength.nPass;
            Limit = 0;
            marginal = 0;
            // As with capacitance, the limit is read from Summary.CableInfo and is used only when
            // a pass mask exists or the standard tests length and a maximum is set.
            if (nPass != 0 || (ZenroNor.MyConvertor.IsLengthTestedForPassFail(Summary.CableInfo.sTestStandard,Summary.CableInfo.sCableName)  && Summary.CableInfo.nLengthMax != 0 ))//displayed and have limit
            {
                Limit = Summary.CableInfo.nLengthMax;
            }
            Alow = Limit;
            if (Alow == 0) return;
            // Bit value 2 of nInfo raises the allowance by 10 percent, rounded to nearest: limit
            // 90 gives (9900 + 50) / 100 = 99. For limits under 5 the rounding leaves Alow equal
            // to Limit; for example, 4 gives 490 / 100 = 4.
            if ((HeaderInfo.CableInfo.nInfo & 2) > 0 ) Alow = (Alow * 110+50) / 100; //hr cable
            
            for (int i = 0; i < 4; i++)
            {
                 if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0) 
                 continue; //the pair is not selected
                 if (HeaderInfo.TestType == 4 && i != 1 && i != 3) continue;
                 // When the allowance differs from the limit, a pair is marginal only if its
                 // length reaches Limit while its nPass bit is clear. The percentage rule below is
                 // then skipped.
                 if (Limit != Alow)
                 {
                     if (Length[i] >= Limit && (nPass & (1 << i)) == 0) marginal |= (ushort)(1 << i);
                     continue;
                 }
                 // Otherwise the reading is compared with Alow plus a tenth of Alow, within 5
                 // percent of Alow. With Alow 90 the target is 99: length 95 gives 4*100/90 = 4
                 // and is marked, while length 90 gives 10 and is not.
                 if (Math.Abs((Alow + Alow / 10) - Length[i]) * 100 / Alow <= 5) marginal |= (ushort)(1 << i);

            }
        }
    }

    /// <summary>
    /// Loop resistance record with four per-pair readings, the limit from the summary's cable info,
    /// and per-pair pass and marginal masks.
    /// </summary>
    internal struct RESIST_DATA
    {
        short[] Resist;// [LANTEK_PAIRS];
        short Limit;
        ushort nPass;            // bit setting
        ushort marginal;            // bit setting

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, ref Resist, 4)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, Limit)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, marginal)) != 0) return r;
            else return r;
        }
        public void Set(ref ZenroNor.TestSummary Summary, ref TEST_HEADER HeaderInfo)
        {
            Resist = Summary.ResultResistance.nResist;
            nPass = Summary.ResultResistance.nPass;
            marginal = 0;
            // Limit is assigned inside the test. A zero limit leaves marginal empty and avoids
            // division by zero, but nPass and Resist are already set by then.
            if ((Limit = Summary.CableInfo.nLoopResMax) == 0) return;
            for (int i = 0; i < 4; i++)
            {
                   if ((HeaderInfo.CableInfo.nPairs & (2 << i)) == 0) continue; //the pair is not selected
                   // Marginal within 1 percent, truncated. With limit 200, a reading of 198 gives
                   // 2*100/200 = 1 and is marked; 197 gives 1.5, truncated to 1, and is also
                   // marked; 196 gives 2 and is not marked.
                   if (Math.Abs(Limit - Resist[i]) * 100 / Limit <= 1) 
                   marginal |= (ushort)(1 << i);

            }
        }
    };

    /// <summary>
    /// Wiremap record: three pin tables and the split-pair bytes taken from the summary, with
    /// Enhanced and RefLength always 0.
    /// </summary>
    internal struct WIREMAP_DATA
    {
        ushort[] Thrumap;    //[LANTEK_TOTAL_PINS];       //[LANTEK2_MAX_PAIR_SHORTCKS];
        ushort[] NEShorts;     //[LANTEK_TOTAL_PINS];
        ushort[] FEShorts; //[LANTEK_TOTAL_PINS];
        byte[] split_pairs; //[2];

        ushort Enhanced;

        ushort RefLength;
        ushort nPass;            // bit setting

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            
            // Each pin table is written with 9 entries and split_pairs with 2, followed by PADData
            // with 162. These counts fix the record size, so changing any of them shifts every
            // field written after the wiremap.
            if ((r = ZenroNor.MyConvertor.Write(bw, ref Thrumap, 9)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, ref NEShorts, 9)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, ref FEShorts, 9)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, ref split_pairs, 2)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, Enhanced)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, RefLength)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, nPass)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.PADData(bw, 162 )) != 0) return r;
            else return r;
        }

        public void Set(ref ZenroNor.TestSummary Summary)
        {
                Thrumap = Summary.ResultWiremap.map;
                NEShorts =  Summary.ResultWiremap.nNE;
                FEShorts = Summary.ResultWiremap.nFE;
                split_pairs = Summary.header.split_pairs;
                Enhanced = 0;
                RefLength = 0;
                nPass = Summary.ResultWiremap.nPass;
        }
    }
    /// <summary>
    /// Full twisted-pair result: one record per measurement. Measurements with per-nefe results
    /// hold two entries, indexed 0 and 1 like the summary.
    /// </summary>
    internal struct TWISTEDPAIR_TEST
    {
        public uint nAutoTestVec;
        WIREMAP_DATA Wiremap;
        RESIST_DATA Resistance;
        LENGTH_DATA Length;
        CAPAC_DATA Cap;
        NEXT_DATA []NEXT;
        ATTEN_DATA Atten;
        ACRN_DATA [] ACRN;
        RTNLOSS_DATA[] RtnLoss;
        IMPED_DATA Imped;
        DELAY_DATA Delay;
        ACRF_DATA[] ACRF;
        HEADROOM_DATA Headroom;
        PSACRF_DATA[] PSACRF;
        PSNEXT_DATA[] PSNEXT;
        PSACRN_DATA[] PSACRN;
        ushort TestFail;

        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            // The write order below defines the binary layout and follows the field declaration
            // order. Reordering either the calls or the loops changes the output.
            if ((r = ZenroNor.MyConvertor.Write(bw, nAutoTestVec)) != 0) return r;
            if ((r = Wiremap.Write(bw)) != 0) return r;
            else if ((r = Resistance.Write(bw)) != 0) return r;
            else if ((r = Length.Write(bw)) != 0) return r;
            else if ((r = Cap.Write(bw)) != 0) return r;

            else
            {
                // Each array must hold two entries, as created by Set; calling Write before Set
                // indexes a null array and throws.
                for (int i = 0; i < 2; i++)
                    if ((r = NEXT[i].Write(bw)) != 0) return r;
                      if ((r = Atten.Write(bw)) != 0) return r;

                      for (int i = 0; i < 2; i++)
                          if ((r = ACRN[i].Write(bw)) != 0) return r;

                      for (int i = 0; i < 2; i++)
                          if ((r = RtnLoss[i].Write(bw)) != 0) return r;

                      if ((r = Imped.Write(bw)) != 0) return r;
                          if ((r = Delay.Write(bw)) != 0) return r;

                            for (int i = 0; i < 2; i++)
                                 if ((r = ACRF[i].Write(bw)) != 0) return r;

                                  if ((r = Headroom.Write(bw)) != 0) return r;

                                  for (int i = 0; i < 2; i++)
                                      if ((r = PSACRF[i].Write(bw)) != 0) return r;
                                  for (int i = 0; i < 2; i++)
                                      if ((r = PSNEXT[i].Write(bw)) != 0) return r;
                                  for (int i = 0; i < 2; i++)
                                      if ((r = PSACRN[i].Write(bw)) != 0) return r;

                                  if ((r = ZenroNor.MyConvertor.Write(bw, TestFail)) != 0) return r;
                                  else return r;

            }
        }
        /// <summary>
        /// HeaderInfo must already have been filled by TEST_HEADER.Set, because pair selection,
        /// TestType and TestFail are read from it.
        /// </summary>
        public void Set(ref ZenroNor.TestSummary Summary, ref TEST_HEADER HeaderInfo)
        {
            nAutoTestVec = Summary.header.nAutoTestVec;
            // The calls go straight to the fields and array elements, so each struct's Set updates
            // the stored value. Copying a member into a local first would lose the result.
            Wiremap.Set(ref Summary);
            Resistance.Set(ref Summary, ref HeaderInfo);
            Length.Set(ref Summary,ref HeaderInfo);
            Cap.Set(ref Summary, ref HeaderInfo);
            // A fresh array is created on every call, so each entry's Set allocates its
            // SummaryData buffer again.
            NEXT=new NEXT_DATA[2];
            for (int i = 0; i < 2; i++)
                NEXT[i].Set(ref Summary, ref HeaderInfo, i);
            Atten.Set(ref Summary, ref HeaderInfo);
            ACRN = new ACRN_DATA[2];
            for (int i = 0; i < 2; i++)
                ACRN[i].Set(ref Summary, ref HeaderInfo, i);
            RtnLoss = new RTNLOSS_DATA[2];
            for (int i = 0; i < 2; i++)
                RtnLoss[i].Set(ref Summary, ref HeaderInfo,i);
            Imped.Set(ref Summary, ref HeaderInfo);
            Delay.Set(ref Summary, ref HeaderInfo);
            ACRF = new ACRF_DATA[2];
            for (int i = 0; i < 2; i++)
                ACRF[i].Set(ref Summary, ref HeaderInfo,i);
            Headroom.Set(ref Summary); 
            PSACRF = new PSACRF_DATA[2];
            for (int i = 0; i < 2; i++)
                PSACRF[i].Set(ref Summary, ref HeaderInfo, i);
            PSNEXT = new PSNEXT_DATA[2];
            for (int i = 0; i < 2; i++)
                PSNEXT[i].Set(ref Summary, ref HeaderInfo, i);
            PSACRN = new PSACRN_DATA[2];
            for (int i = 0; i < 2; i++)
                PSACRN[i].Set(ref Summary, ref HeaderInfo, i);
            
            // TestFail is copied from the header, which TEST_HEADER.Set fills from
            // Summary.header.nState.
            TestFail = HeaderInfo.TestFail;

        }
    }

    /// <summary>
    /// Test settings and identification strings taken from the summary header and written after the
    /// two hardware records.
    /// </summary>
    internal struct TEST_INFO
    {
        public bool Enable24ElF,   SaveGraphs , doubleID;
        public short Is606Type;
        public short CurrentManufacturerIndex;
        public string manufacturerCable;//[64];
        public string sTestName;//[64];
        public int The606AType;
        public string sTestName2;//[64];
        public string sOperatorName;//[64];
        public string sCompanyName;//[64];
        public string sContractorName;//[64];
        public UInt16 RuntimeTemperature;
        public UInt32 pDateTime;                             //time_t

        int WritePreferenceSettings(System.IO.BinaryWriter bw)
        {
            int r;
            int n=0;
            // The flags are packed into one 32-bit word: Enable24ElF is bit 31, SaveGraphs bit 30,
            // doubleID bit 29, and Is606Type starts at bit 26. Enable24ElF with Is606Type 1 gives
            // 0x80000000 | 0x04000000 = 0x84000000. Is606Type stays below the flag bits only for
            // values 0 to 7.
            if (Enable24ElF) n |= int.MinValue;
            if (SaveGraphs) n |= (int)0x40000000;
            if (doubleID) n |= 0x20000000;
            n |= (int)((uint)Is606Type << 26); 
            if ((r = ZenroNor.MyConvertor.Write(bw, (UInt32)n)) != 0) return r;
            else return r;
        }

        /// <summary>
        /// The string fields are each written through MyConvertor.Write with a width argument of
        /// 32, between the numeric fields in the order shown.
        /// </summary>
        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = WritePreferenceSettings(bw)) != 0) return r;
             else if ((r = ZenroNor.MyConvertor.Write(bw, CurrentManufacturerIndex)) != 0) return r;
                else if ((r = ZenroNor.MyConvertor.Write(bw, manufacturerCable,32  )) != 0) return r;
                else if ((r = ZenroNor.MyConvertor.Write(bw, sTestName,32)) != 0) return r;
                else if ((r = ZenroNor.MyConvertor.Write(bw, The606AType)) != 0) return r;
                else if ((r = ZenroNor.MyConvertor.Write(bw, sTestName2,32)) != 0) return r;
                else if ((r = ZenroNor.MyConvertor.Write(bw, sOperatorName,32)) != 0) return r;
                else if ((r = ZenroNor.MyConvertor.Write(bw, sCompanyName,32)) != 0) return r;
                else if ((r = ZenroNor.MyConvertor.Write(bw, sContractorName,32)) != 0) return r;
                else if ((r = ZenroNor.MyConvertor.Write(bw, RuntimeTemperature)) != 0) return r;
               else if ((r = ZenroNor.MyConvertor.Write(bw, pDateTime)) != 0) return r;
               else return r;
        }
        public void Set(ref ZenroNor.TestHeader Header)
        {
            Enable24ElF = Header.Enable24ELF;
            SaveGraphs = Header.SaveGraph;
            doubleID = Header.doubleID;
            Is606Type = Header.Is606Type;
            CurrentManufacturerIndex = Header.CurrentManufacturerIndex;
            manufacturerCable = Header.manufacturerCable;
            sTestName = Header.sTestName;
            // The606AType is not read from the header; it repeats Is606Type, so both written
            // fields carry the same value.
            The606AType = Is606Type;
            sTestName2 = Header.sTestName2;
            sOperatorName = Header.sOperatorName;
            sCompanyName = Header.sCompanyName;
            sContractorName = Header.sContractorName;
            RuntimeTemperature = (ushort)Header.RuntimeTemperature;
            pDateTime = Header.pDateTime;
        }
    };

    /// <summary>
    /// Hardware identity of one tester unit; TEST_HEADER keeps one entry for the near end and one
    /// for the far end.
    /// </summary>
    internal struct HARDWARE_INFO
    {
        public ushort battery_v;
        public uint SerialNumber;
        public uint ModelNumber;
        public uint DigitalSn;
        public uint DigitalRev;
        public uint AnalogSn;
        public uint AnalogRev;
        public uint AdapterSn;
        public uint AdapterID;
        public string AdapDescrp;
        public string FwVersion;
        

        /// <summary>
        /// Writes the numeric fields, then PADData with 166 between AdapterSn and AdapterID, then
        /// the two strings with width 32. This order and padding fix the record layout.
        /// </summary>
        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, battery_v)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, SerialNumber)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, ModelNumber)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, DigitalSn)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, DigitalRev)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, AnalogSn)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, AnalogRev)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, AdapterSn)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.PADData(bw, 166)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, AdapterID)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, AdapDescrp, 32)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, FwVersion,32)) != 0) return r;
            else return r;
        }
        /// <summary>
        /// NearEnd picks battery_v[0] and the NearEnd fields; otherwise battery_v[1] and the FarEnd
        /// fields are used. AdapDescrp is set to "N/A" in both cases.
        /// </summary>
        public void Set(ref ZenroNor.TestHeader Header,bool NearEnd)
        {
            if (NearEnd)
            {
                battery_v = (ushort)Header.battery_v[0];
                SerialNumber = Header.NearEndSerialNumber;
                ModelNumber = Header.NearEndModelNumber;
                DigitalSn = Header.NearEndDigitalSn;
                DigitalRev = Header.NearEndDigitalRev;
                AnalogSn = Header.NearEndAnalogSn; 
                AnalogRev = Header.NearEndAnalogRev;
                AdapterSn = Header.NearEndAdapterSn;
                AdapterID = Header.NearEndAdapterID;
                AdapDescrp = "N/A";
                FwVersion = Header.NearEndFwVersion;
            }
            else
            {
                battery_v = (ushort)Header.battery_v[1];
                SerialNumber = Header.FarEndSerialNumber;
                ModelNumber = Header.FarEndModelNumber;
                DigitalSn = Header.FarEndDigitalSn;
                DigitalRev = Header.FarEndDigitalRev;
                AnalogSn = Header.FarEndAnalogSn; 
                AnalogRev = Header.FarEndAnalogRev;
                AdapterSn = Header.FarEndAdapterSn;
                AdapterID = Header.FarEndAdapterID;
                AdapDescrp = "N/A";
                FwVersion = Header.FarEndFwVersion;
            }
        }
     }
    /// <summary>
    /// Header written before the measurement records. Its CableInfo, TestType and TestFail are also
    /// read by TWISTEDPAIR_TEST.Set.
    /// </summary>
    internal struct TEST_HEADER
    {
        public uint Rev;
        public string TesterType;
        public HARDWARE_INFO []HardwareInfo;
        public TEST_INFO TestInfo;
        public ZenroNor.CABLE_INFO CableInfo;
        public ushort TestFail;
        public uint TestType;
        /// <summary>
        /// HardwareInfo must hold two entries when this runs, which Set ensures.
        /// </summary>
        public int Write(System.IO.BinaryWriter bw)
        {
            int r;
            if ((r = ZenroNor.MyConvertor.Write(bw, Rev)) != 0) return r;
            else if ((r = ZenroNor.MyConvertor.Write(bw, TesterType,32)) != 0) return r;
            else
            {
                for (int i = 0; i < 2; i++)
                    if ((r = HardwareInfo[i].Write(bw)) != 0) return r;

                if ((r = TestInfo.Write(bw)) != 0) return r;
                else if ((r = CableInfo.Write(bw)) != 0) return r;
                else if ((r = ZenroNor.MyConvertor.Write(bw, TestFail)) != 0) return r;
                else if ((r = ZenroNor.MyConvertor.Write(bw, TestType)) != 0) return r;
                else return r;
            }
        }
        public void Set(ref ZenroNor.TestSummary Summary)
        {
            // Rev and TesterType are constants, so every header written carries the same values.
            Rev = 2;
            TesterType ="Lantek 1" ;
            // The array is allocated only when missing, so a reused header keeps it, and both
            // entries are overwritten below.
            if (HardwareInfo == null) HardwareInfo = new  HARDWARE_INFO[2];
            HardwareInfo[0].Set(ref Summary.header, true); //NearEnd
            HardwareInfo[1].Set(ref Summary.header, false); //FarEnd
            TestInfo.Set(ref Summary.header);
            // CableInfo is taken from the summary and then passed by ref to ChangeCablePairSpec
            // with the near-end adapter ID. The measurement structs read nPairs, limits and nInfo
            // from HeaderInfo.CableInfo after this step.
            CableInfo = Summary.CableInfo;

            ZenroNor.MyConvertor.ChangeCablePairSpec(Summary.header.NearEndAdapterID, ref CableInfo);
            TestFail = Summary.header.nState;
           // TestType is derived from the adapter ID, the auto-test vector and the summary's cable
           // name. A value of 4 makes DELAY_DATA and LENGTH_DATA check only pairs 1 and 3.
           TestType = (UInt32)ZenroNor.MyConvertor.FindTestType(Summary.header.NearEndAdapterID, Summary.header.nAutoTestVec, Summary.CableInfo.sCableName);
        }
    }
}

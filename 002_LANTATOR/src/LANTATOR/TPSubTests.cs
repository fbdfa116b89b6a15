namespace LANTATOR
{
    /// <summary>
    /// Pair-to-pair NEXT: the six unordered pair combinations (header pair slots 4, 5, 6, 8, 9
    /// and 12), both ends.
    /// </summary>
    public class NEXT : SubTest
    {
        private const int MAX_PAIRS = 6;
        private const int NEFE = 2;
        private static readonly int[] pairSlots = new int[] { 4, 5, 6, 8, 9, 12 };

        public NEXT(bool LT)
            : base()
        {
            LT1 = LT;
            MaxPairs = MAX_PAIRS;
            NeFe = NEFE;
            TestType = (int)TC.NEXT;
            sTestType = Utilities.TS.NEXT;
        }

        public new void initPairStrings(string[] sPairStrs, string sTestType)
        {
            TPSubTestPairs.init(this, pairSlots, sPairStrs);
        }
    }

    /// <summary>
    /// ACR-F: all twelve ordered pair combinations (header pair slots 4-15), both ends.
    /// </summary>
    public class ACRF : SubTest
    {
        private const int MAX_PAIRS = 12;
        private const int NEFE = 2;
        private static readonly int[] pairSlots = new int[] { 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };

        public ACRF(bool LT)
            : base()
        {
            LT1 = LT;
            MaxPairs = MAX_PAIRS;
            NeFe = NEFE;
            TestType = (int)TC.ACRF;
            sTestType = Utilities.TS.ACRF;
            SPairs = new string[2 * MAX_PAIRS + 2];
        }

        public new void initPairStrings(string[] sPairStrs, string sTestType)
        {
            TPSubTestPairs.init(this, pairSlots, sPairStrs);
        }
    }

    public class TP_PSNEXT : SubTest
    {
        private const int MAX_PAIRS = 4;
        private const int NEFE = 2;

        public TP_PSNEXT(bool LT)
            : base()
        {
            LT1 = LT;
            MaxPairs = MAX_PAIRS;
            NeFe = NEFE;
            TestType = (int)TC.PSNEXT;
            sTestType = Utilities.TS.PSNEXT;
        }
    }

    public class TP_PSACRN : SubTest
    {
        private const int MAX_PAIRS = 4;
        private const int NEFE = 2;

        public TP_PSACRN(bool LT)
            : base()
        {
            LT1 = LT;
            MaxPairs = MAX_PAIRS;
            NeFe = NEFE;
            TestType = (int)TC.PSACRN;
            sTestType = Utilities.TS.PSACRN;
        }
    }

    /// <summary>
    /// Time-domain NEXT (LANTEK III): the NEXT pair combinations over a fixed 2400-point trace.
    /// </summary>
    public class TDNEXT : SubTest
    {
        private const int MAX_PAIRS = 6;
        private const int NEFE = 2;
        public const int TDPoints = 2400;

        public TDNEXT(bool LT)
            : base()
        {
            LT1 = LT;
            MaxPairs = MAX_PAIRS;
            NeFe = NEFE;
            TestType = (int)TC.TDNEXT;
            sTestType = Utilities.TS.TDNEXT;
        }
    }

    /// <summary>
    /// Pair labels of the pair-combination sub-tests, laid out as ACRN does: the limit label at
    /// slot 0 and at 2 * MaxPairs + 1, the pairs at 1..MaxPairs and again after them.
    /// </summary>
    internal static class TPSubTestPairs
    {
        public static void init(SubTest test, int[] pairSlots, string[] sPairStrs)
        {
            int n = pairSlots.Length;
            test.SPairs[0] = test.SPairs[2 * n + 1] = Utilities.TS.sLimit;
            test.ValidPairs = 0;
            for (int i = 0; i < n; i++)
            {
                test.SPairs[i + 1] = test.SPairs[n + i + 1] = sPairStrs[pairSlots[i]];
                if (test.SPairs[i + 1] != null)
                    test.ValidPairs++;
            }
        }
    }
}

namespace LANTATOR
{
    /// <summary>
    /// Sub-test type codes, as kept in SubTest.TestType. They are the test bits of the autotest
    /// vector (Utilities.TEST_*): SubTest.initSummaryData masks the vector with them,
    /// Utilities.formatTestName names them and the reports clear them from a vector copy.
    /// </summary>
    public enum TC
    {
        NEXT = Utilities.TEST_NEXT,
        ATTEN = Utilities.TEST_ATTEN,
        ACRN = Utilities.TEST_ACRN,
        RETURNLOSS = Utilities.TEST_RTNLOSS,
        PSNEXT = Utilities.TEST_PSNEXT,
        PSACRN = Utilities.TEST_PSACRN,
        ACRF = Utilities.TEST_ACRF,
        PSACRF = Utilities.TEST_PSACRF,
        TDNEXT = Utilities.TEST_TDNEXT,
        TDRETURNLOSS = Utilities.TEST_TDRTNLOSS
    }

    /// <summary>
    /// The sub-test kinds SubTest treats specially: attenuation, ACR-N, and the power-sum ACR-N
    /// whose LANTEK I record has no worst-case value either (the LT1 converter copies only rows
    /// 0-2 of ACRN_DATA and PSACRN_DATA).
    /// </summary>
    public enum SubTestTypes
    {
        ATN = (int)TC.ATTEN,
        ACR = (int)TC.ACRN,
        ULCR = (int)TC.PSACRN
    }

    /// <summary>
    /// Tab groups of the test view, tested against TwistedPair.AutoTestVec.
    /// </summary>
    public enum testGroupType : uint
    {
        WIREMAP = Utilities.TEST_LINEMAP,
        RESISTANCE = Utilities.TEST_RESIST,
        LENGTH = Utilities.TEST_LENGTH,
        CAPACITANCE = Utilities.TEST_CAPAC,
        NEXT = Utilities.TEST_NEXT,
        ATTEN = Utilities.TEST_ATTEN,
        ACR_N = Utilities.TEST_ACRN,
        RETURNLOSS = Utilities.TEST_RTNLOSS,
        IMPEDANCE = Utilities.TEST_IMPED,
        DELAY = Utilities.TEST_DELAY,
        PSNEXT = Utilities.TEST_PSNEXT,
        PSACR_N = Utilities.TEST_PSACRN,
        HEADROOM = Utilities.TEST_HEADROOM,
        ACR_F = Utilities.TEST_ACRF,
        PSACR_F = Utilities.TEST_PSACRF
    }

    /// <summary>
    /// Twisted-pair test bits for the printed report: AUTOTEST_* mask TwistedPair.AutoTestVec and
    /// TPTEST_* are the same bits as kept in SubTest.TestType (switch labels and a vector copy).
    /// </summary>
    public static class TP_TEST_NUM
    {
        public const int AUTOTEST_WIREMAP = Utilities.TEST_LINEMAP;
        public const int AUTOTEST_DCRESIS = Utilities.TEST_RESIST;
        public const int AUTOTEST_LENGTH = Utilities.TEST_LENGTH;
        public const int AUTOTEST_CAPAC = Utilities.TEST_CAPAC;
        public const int AUTOTEST_NEXT = Utilities.TEST_NEXT;
        public const int AUTOTEST_ATTEN = Utilities.TEST_ATTEN;
        public const int AUTOTEST_ACRN = Utilities.TEST_ACRN;
        public const int AUTOTEST_RLOSS = Utilities.TEST_RTNLOSS;
        public const int AUTOTEST_IMPEDAN = Utilities.TEST_IMPED;
        public const int AUTOTEST_PROP_DELAY = Utilities.TEST_DELAY;
        public const int AUTOTEST_DELAY_SKEW = Utilities.TEST_DELAY;
        public const int AUTOTEST_PSNEXT = Utilities.TEST_PSNEXT;
        public const int AUTOTEST_PSACRN = Utilities.TEST_PSACRN;
        // The report prints the headroom row under this bit.
        public const int AUTOTEST_ELFEXT = Utilities.TEST_HEADROOM;
        public const int AUTOTEST_ACRF = Utilities.TEST_ACRF;
        public const int AUTOTEST_PSACRF = Utilities.TEST_PSACRF;

        public const int TPTEST_NEXT = Utilities.TEST_NEXT;
        public const int TPTEST_RL = Utilities.TEST_RTNLOSS;
        public const int TPTEST_ATTN = Utilities.TEST_ATTEN;
        public const int TPTEST_ACRN = Utilities.TEST_ACRN;
        public const int TPTEST_ACRF = Utilities.TEST_ACRF;
        public const int TPTEST_PSNEXT = Utilities.TEST_PSNEXT;
        public const int TPTEST_PSACRN = Utilities.TEST_PSACRN;
        public const int TPTEST_PSACRF = Utilities.TEST_PSACRF;
    }

    /// <summary>
    /// Fiber test bits of Fiber.AutoTestVec.
    /// </summary>
    public static class FIBER_TEST_NUM
    {
        public const int AUTOTEST_POWR = Utilities.TEST_FIBER_POWER;
        public const int AUTOTEST_ATTN = Utilities.TEST_FIBER_ATTEN;
        public const int AUTOTEST_LENGTH = Utilities.TEST_FIBER_LENGTH;
    }

    public enum AutoTest : uint
    {
        Power = Utilities.TEST_FIBER_POWER
    }

    /// <summary>
    /// SignalTEK test bits of the ST container's AutoTestVec (Utilities.ST_*). SpeedTest has no
    /// ST_ constant; it takes the next free bit.
    /// </summary>
    public enum AUTOTEST
    {
        WiremapAutoTestVecFlag = Utilities.ST_WIREMAP,
        LinkAutoTestVecFlag = Utilities.ST_LINK,
        CableAutoTestVecFlag = Utilities.ST_CABLE,
        VoIPAutoTestVecFlag = Utilities.ST_VOIP,
        WebBrowserAutoTestVecFlag = Utilities.ST_WEB,
        VideoAutoTestVecFlag = Utilities.ST_VIDEO,
        DHCPAutoTestVecFlag = Utilities.ST_DHCP,
        PINGAutoTestVecFlag = Utilities.ST_PING,
        FiberAutoTestVecFlag = Utilities.ST_FIBER,
        SpeedTestAutoTestVecFlag = Utilities.ST_FIBER << 1
    }

    /// <summary>
    /// Near end and far end, the same as Utilities.NE and Utilities.FE.
    /// </summary>
    public enum TYPE
    {
        NE = Utilities.NE,
        FE = Utilities.FE
    }

    /// <summary>
    /// Unit code FIBER_LENGTH.parse compares with the first word of the record: the feet tables
    /// keep 16-bit lengths. The converter writes revision 2 with 32-bit lengths.
    /// </summary>
    public enum LengthTableIndex
    {
        fttables = 1
    }

    public enum FIBER_FIELDCAL_DIRECTION
    {
        Uni = 0,
        Bi = 1
    }

    public enum FIBER_FIELDCAL_MODE
    {
        Normal = 0,
        Loop = 1
    }

    public enum FIBER_JUMPER_MODE
    {
        One = 0,
        Three = 1
    }

    public partial class Summary
    {
        /// <summary>
        /// PairData kinds: DCMETER, the length in metres or feet with the shortest pair as its
        /// worst case, is the PairData.TestType of LENGTH_DATA. No class sets the coax length kind.
        /// </summary>
        public enum TYPE
        {
            DCMETER = Utilities.TEST_LENGTH,
            LENGTH = Utilities.TEST_LENGTH,
            COAXLENGTH = -1
        }
    }
}

namespace LANTATOR.UI
{
    /// <summary>
    /// PairData.TestType values, fed to Utilities.formatTestName: the Utilities.TEST_* bits.
    /// </summary>
    public enum TESTType
    {
        RESISTANCE = LANTATOR.Utilities.TEST_RESIST,
        LENGTH = LANTATOR.Utilities.TEST_LENGTH,
        CAT_5E_POE = LANTATOR.Utilities.TEST_HEADROOM
    }
}

namespace LantekIIDataStructures
{
    /// <summary>
    /// Bits of the LANTEK I autotest vector (ZenroNor.DataBaseConstants.TEST_*) and the rows of
    /// the limit table (ZenroNor.DataBaseConstants.LimitTableField). The fiber attenuation sides
    /// are given the bits the converter turns them into.
    /// </summary>
    enum AutoTestTypes : uint
    {
        NEXT = ZenroNor.DataBaseConstants.TEST_NEXT,
        ATTEN = ZenroNor.DataBaseConstants.TEST_ATTEN,
        ACRN = ZenroNor.DataBaseConstants.TEST_ACR,
        RL = ZenroNor.DataBaseConstants.TEST_RTNLOSS,
        PSN = ZenroNor.DataBaseConstants.TEST_PSNEXT,
        ELFN = ZenroNor.DataBaseConstants.TEST_ELFEXT,
        PSELFN = ZenroNor.DataBaseConstants.TEST_PSELFEXT,
        FATTEN_SIDEA = ZenroNor.DataBaseConstants.TEST_FIBER_ATTEN,
        FATTEN_SIDEC = ZenroNor.DataBaseConstants.TEST_FIBER_LENGTH,
        NEXT_COL = (uint)ZenroNor.DataBaseConstants.LimitTableField.NEXT,
        RL_COL = (uint)ZenroNor.DataBaseConstants.LimitTableField.ReturnLoss,
        ELFEXT_COL = (uint)ZenroNor.DataBaseConstants.LimitTableField.ELFEXT,
        PSNEXT_COL = (uint)ZenroNor.DataBaseConstants.LimitTableField.PSNext,
        PSELFEXT_COL = (uint)ZenroNor.DataBaseConstants.LimitTableField.PSElfext
    }

    enum TestTypes : uint
    {
        OTDR = ZenroNor.DataBaseConstants.TESTTYPE_OTDR
    }

    /// <summary>
    /// Rows of the fiber attenuation summary: FIBER_PARAMS reads row 0 as dB and row 3 as the
    /// limit; the core type sits in row 1.
    /// </summary>
    enum SUMMARYDATA_FIBERATTEN_INDEX
    {
        FIBERTYPE = 1
    }
}

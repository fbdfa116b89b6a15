/*
 * Shared constants and static helpers for decoding and displaying cable-test results. The flag
 * sets are bit masks: test types, individual tests and pair indices are single bits that are
 * combined or tested with shifts. Conversions run both ways between sweep indexes and frequencies,
 * and from device timestamps, counted in seconds from 1990-01-01, to DateTime. Pass, fail and
 * marginal masks become text or icons. Text comes from the static TS strings, which must be
 * assigned before any text method runs. The bIsFeet and bIsToTranslate flags change what several
 * methods return, and the static constructor fills the brush and colour tables.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Drawing;

using System.IO;

using Microsoft.Win32;

using LANTATOR.Properties;


namespace LANTATOR
{
    public static class Utilities
    {
        public const int currentDBVersion = 5;
        public const int LT2Version = 2;

        /// <summary>
        /// checkDBValid overwrites this on every call, even when it rejects the version.
        /// </summary>
        public static int DBVersion = 0;
        /// <summary>
        /// Raw band starts used by indexToFreq. Divided by 1000 they give 1, 31, 100 and 250, the
        /// first frequency of each band.
        /// </summary>
        private const int START_FREQ_150KHz = 1000;
        private const int START_FREQ_250KHz = 31000;
        private const int START_FREQ_500KHz = 100000;
        private const int START_FREQ_1MHz = 250000;
        public const float METER_PER_FEET = 0.3048006f;
        public const float FEET_PER_METER = 3.2808f;

        public const int NE = 0;
        public const int FE = 1;

        /// <summary>
        /// Length of brushes and seriesColor. The static constructor fills all 14 slots, 0 to 13,
        /// the last four through PAIR_CA to PAIR_DA.
        /// </summary>
        public const int MAX_SERIES = 14;

        /// <summary>
        /// Each test type is a single bit. formatTestType matches the whole value exactly, so a
        /// value with two bits set gets N/A.
        /// </summary>
        public const int TESTTYPE_TWISTEDPAIR = 0x01;
        public const int TESTTYPE_COAX = 0x02;
        public const int TESTTYPE_POE = 0x04;
        public const int TESTTYPE_FIBER = 0x08;
        public const int TESTTYPE_FIBER2 = 0x10;
        public const int TESTTYPE_FIBER2_PM = 0x20;
        public const int TESTTYPE_TDR = 0x40;
        public const int TESTTYPE_COAX_TDR = 0x80;
        public const int TESTTYPE_OTDR = 0x0100;
        public const int TESTTYPE_AXT = 0x0200;
        public const int TESTTYPE_FIBER_LOOPBACK = 0x0400;
        public const int TESTTYPE_FIBER_SINGLE = 0x0800;
        public const int TESTTYPE_FIBER3 = 0x1000;
        public const int TESTTYPE_FIBER3_PM = 0x2000;


        /// <summary>
        /// One bit per test so tests can be combined in one mask. formatTestName names only a value
        /// with exactly one of the listed bits set.
        /// </summary>
        public const int TEST_LINEMAP = (1 << 0);
        public const int TEST_RESIST = (1 << 1);
        public const int TEST_LENGTH = (1 << 2);
        public const int TEST_CAPAC = (1 << 3);
        public const int TEST_NEXT = (1 << 4);
        public const int TEST_ATTEN = (1 << 5);
        public const int TEST_ACRN = (1 << 6);
        public const int TEST_RTNLOSS = (1 << 7);
        public const int TEST_IMPED = (1 << 8);
        public const int TEST_DELAY = (1 << 9);
        public const int TEST_PSNEXT = (1 << 10);
        public const int TEST_PSACRN = (1 << 11);
        public const int TEST_HEADROOM = (1 << 12);
        public const int TEST_ACRF = (1 << 13);
        public const int TEST_PSACRF = (1 << 14);
        public const int TEST_TDR = (1 << 15);
        public const int TEST_FIBER_POWER = (1 << 16);
        public const int TEST_CURVE_DATA = (1 << 17);
        public const int TEST_AXT_ANEXT_TYPE_A = (1 << 18);
        public const int TEST_AXT_ANEXT_TYPE_B = (1 << 19);
        public const int TEST_AXT_ANEXT_TYPE_C = (1 << 20);
        public const int TEST_FIBER_ATTEN = (1 << 21);
        public const int TEST_FIBER_LENGTH = (1 << 22);
        public const int TEST_FIBER_LIGHT_SOURCE = (1 << 23);
        public const int TEST_TDNEXT = (1 << 24);
        public const int TEST_TDRTNLOSS = (1 << 25);
        /// <summary>
        /// 127 sets bits 0 to 6, and the added terms set bits 7 to 14, so the total is 0x7FFF
        /// (32767). It excludes TEST_TDR and every higher bit.
        /// </summary>
        public const int TEST_ALL_TESTS =   (127 + (1 << 7) + (1 << 8) + (1 << 9) + (1 << 12) +  //  standard rfsweep stuff, no tdr
                                            (1 << 10) + (1 << 11) + (1 << 13) + (1 << 14));
        /// <summary>
        /// Bits 4, 5, 6, 7, 10, 11, 12, 13 and 14, which is 31984. It leaves out wiremap,
        /// resistance, length, capacitance, impedance and delay.
        /// </summary>
        public const int TEST_ANY_RFSWEEP = TEST_NEXT | TEST_ATTEN | TEST_ACRN | TEST_RTNLOSS | TEST_PSNEXT | TEST_PSACRN | TEST_HEADROOM | TEST_ACRF | TEST_PSACRF;
        public const int ST_WIREMAP = (1 << 0);
        public const int ST_LINK = (1 << 1);
        public const int ST_CABLE = (1 << 2);
        public const int ST_VOIP = (1 << 3);
        public const int ST_WEB = (1 << 4);
        public const int ST_VIDEO = (1 << 5);
        public const int ST_DHCP = (1 << 6);
        public const int ST_PING = (1 << 7);
        public const int ST_FIBER = (1 << 8);

        /// <summary>
        /// Zero means pass. A set bit in a pass mask means fail, and a set bit in a marginal mask
        /// marks the result as marginal.
        /// </summary>
        public const int TEST_PASS = 0;
        public const int TEST_FAIL = 1;
        public const int PASS_IMAGE = 0;
        public const int FAIL_IMAGE = 1;
        public const int PASSm_IMAGE = 2;
        public const int FAILm_IMAGE = 3;

        public const string LANTEK1_EXT = ".LT1";
        public const string LANTEK2_EXT = ".LT2";

        /// <summary>
        /// Indexes 0 to 3 are single pairs and 4 to 15 are ordered pair combinations. The same
        /// numbers index brushes and seriesColor (0 to 13) and give the bit position in
        /// testResultPair, where 1 &lt;&lt; 15 still fits a UInt16.
        /// </summary>
        public const int PAIR_A = 0;
        public const int PAIR_B = 1;
        public const int PAIR_C = 2;
        public const int PAIR_D = 3;
        public const int PAIR_AB = 4;
        public const int PAIR_AC = 5;
        public const int PAIR_AD = 6;
        public const int PAIR_BA = 7;
        public const int PAIR_BC = 8;
        public const int PAIR_BD = 9;
        public const int PAIR_CA = 10;
        public const int PAIR_CB = 11;
        public const int PAIR_CD = 12;
        public const int PAIR_DA = 13;
        public const int PAIR_DB = 14;
        public const int PAIR_DC = 15;

        /// <summary>
        /// Pin numbers of each pair. They agree with PairPin, whose zero-based entries pair pin 1
        /// with 2, 3 with 6, 5 with 4 and 7 with 8.
        /// </summary>
        public const string sPair12 = "1,2";
        public const string sPair36 = "3,6";
        public const string sPair54 = "5,4";
        public const string sPair78 = "7,8";

        public const string sPair21 = "2,1";
        public const string sPair63 = "6,3";
        public const string sPair45 = "4,5";
        public const string sPair87 = "8,7";

        public const string sCoax = "Cx";

        public const string sLANTEK2 = "Lantek 2";
        public const string sLANTEK2Demo = "Lantek 2 Demo";
        public const string sLANTEK3 = "Lantek 3";
        public const string sLANTEK3Demo = "Lantek 3 Demo";

        // reg shared by all apps        
        public const string sMRURegKey = @"SOFTWARE\Northwind Instruments\Northwind DataCENTER\Recent File List";

        public const string sHelpFile = "/LRS_Help.htm";
        public const string sUpdateURL = "http://www.vendor.example//support//software";

        public const int maxDB = 4000000;    // max print addition

        public const int MAX_WIRES = 9;  // 8 wires + 1 shield or 4 pairs + shield
        /// <summary>
        /// 36 is 9 * 8 / 2, the number of distinct two-wire combinations among MAX_WIRES wires.
        /// </summary>
        public const int MAX_SHORTS = 36;

        public const int TDR_TEST_OTDR_LOW = 1;
        public const int TDR_TEST_OTDR_MED = 2;
        public const int TDR_TEST_OTDR_HIGH = 3;

        public const int OTDR = 5;
        private const int FIBER_MAX_WAVELENGTH = 2;

        // Update edit form when picking up new marks
        public const short UPDATE_ParentID = 1;
        public const short UPDATE_TestName = 2;
        public const short UPDATE_Company = 4;
        public const short UPDATE_Contractor = 8;
        public const short UPDATE_Operator = 16;
        public const short UPDATE_UserNotes = 32;

        /// <summary>
        /// New is 0, Saved 1, Update 2 and Delete -1.
        /// </summary>
        public enum stateFlags { New, Saved, Update, Delete = -1 };

        public const string sTWISTEDPAIR = "Twisted Pair";
        public const string sCOAX = "Coaxial Cable";
        public const string sPOE = "Twisted Pair - PoE";
        public const string sFIBER = "FIBERTEK Autotest";
        public const string sFIBER2OLD = "FIBERTEK II Autotest";
        public const string sFIBER2 = "FiberTEK FDX Autotest";
        public const string sFIBERPM = "FiberTEK FDX Power Meter";
        public const string sFIBERLOOPBACK = "FIBER LOOPBACK";
        public const string sFIBERSINGLE = "SINGLE MODE FIBER";
        public const string sTDR = "TDR for Twisted Pair Cable";
        public const string sCOAX_TDR = "TDR for COAX Cable";
        public const string sOTDR = "TRACETEK";
        public const string sAXT = "Alien Xtalk";
        public const string sST_Copper = "Copper";
        public const string sST_Fiber = "Fiber";
        public const string sST_Coax = "Coax";
        public const string sNA = "N/A";


        public const string sFIBER3 = "FIBERTEK III Autotest";
        public const string sFIBER3PM = "FiberTEK III Power Meter";

        /// <summary>
        /// Static field initializers run before the static constructor, so both arrays exist with
        /// MAX_SERIES null or default slots when initColors and initBrushes fill them.
        /// </summary>
        public static System.Drawing.Color[] seriesColor = new System.Drawing.Color[MAX_SERIES];
        public static System.Drawing.Brush[] brushes = new System.Drawing.Brush[MAX_SERIES];
        /// <summary>
        /// bIsFeet switches LengthUnit between feet and metres. bIsToTranslate makes the result
        /// methods prefix an untranslated PASS, FAIL or INFO key.
        /// </summary>
        public static bool bIsFeet = false;
        public static bool bIsToTranslate = false;

        public static int testIDCounter = 0;
        public static int folderIDCounter = 0;

        public static WiremapOptions wmpOptions = WiremapOptions.STD;  // for wiremapping pinouts -- compare to address of structure
        public enum WiremapOptions { STD, A568, B568, TERA, All };

        /// <summary>
        /// For each zero-based pin index, gives the index of the other wire in its pair: 0↔1, 2↔5,
        /// 3↔4 and 6↔7. Slot 8 is -1 because it has no partner. The table has MAX_WIRES entries.
        /// </summary>
        public static int[] PairPin = new int[] { 1, 0, 5, 4, 3, 2, 7, 6, -1 };  // this assumes standard wiring, also this needs to match id_testStruct

        /// <summary>
        /// Backing field for TS. It is null until TS is set, and every method that reads a string
        /// through TS throws a NullReferenceException until then.
        /// </summary>
        private static TranslatedStrings Ts;

        /// <summary>
        /// Splitting on DelimiterChars gives five patterns, one per file extension.
        /// </summary>
        public static string FilterExtensionString = "*.LT3|*.LT2|*.LT1|*.itf|*.xml";
        public static char[] DelimiterChars = { '|' };
        public static string UploadedYes = "Yes";
        public static string UploadedNo = "No";
        public const string MarkedAsDeleted = "Marked as deleted";

        public static string StartupProjectFile = String.Empty;

        /// <summary>
        /// Read once when the class is initialised, so a later change of the thread culture does
        /// not affect formatdateTimeString unless this field is reassigned.
        /// </summary>
        public static string currentCulture = CultureInfo.CurrentCulture.Name;

        public static string lvlWiremap = "Wiremap";
        public static string lvlPairData = "PairData";

        /// <summary>
        /// Records ver in DBVersion first and then accepts only 2, 3, 4 or 5. Any other value
        /// returns false but still stays in DBVersion.
        /// </summary>
        public static bool checkDBValid(int ver)
        {
            DBVersion = ver;
            if( DBVersion == 2 || DBVersion == 3 ) return true;
            else if (DBVersion == 4) return true;
            else if (DBVersion == 5) return true;
            else return false;
        }
        /// <summary>
        /// The short metre form is the literal "m", while the short feet form and both long forms
        /// come from TS.
        /// </summary>
        public static string LengthUnit(bool shortStr = false)
        {
	        if (shortStr) { if (bIsFeet) return TS.shortFeet; else return "m"; }
	        else { if (bIsFeet) return TS.feet; else return TS.meters;}
        }
        /// <summary>
        /// Setting TS also pushes the same object into MainForm.TS, so methods here that read
        /// MainForm.TS see the same strings as those reading TS.
        /// </summary>
        public static TranslatedStrings TS
        {
            get { return Ts; }
            set { Ts = value; MainForm.TS = value; }
        }
        /// <summary>
        /// Fills both drawing tables once, before any member of the class is first used.
        /// </summary>
        static Utilities()
        {
            initColors();
            initBrushes();
        }

        /// <summary>
        /// Fills the brushes array; seriesColor is filled by initBrushes. Slots 0 to 9 are set by
        /// number and slots 10 to 13 through PAIR_CA, PAIR_CB, PAIR_CD and PAIR_DA.
        /// </summary>
        public static void initColors()
        {
            brushes[0] = Brushes.Red;
            brushes[1] = Brushes.Brown;
            brushes[2] = Brushes.Green;
            brushes[3] = Brushes.Cyan;
            brushes[4] = Brushes.Blue;
            brushes[5] = Brushes.DarkRed;
            brushes[6] = Brushes.DarkGreen;
            brushes[7] = Brushes.DarkCyan;
            brushes[8] = Brushes.DarkBlue;
            brushes[9] = Brushes.Navy;
            brushes[PAIR_CA] = Brushes.LightGreen;
            brushes[PAIR_CB] = Brushes.LightCyan;
            brushes[PAIR_CD] = Brushes.LightBlue;
            brushes[PAIR_DA] = Brushes.MediumSeaGreen;
        }

        // backup values
        public static void initBrushes()
        {
            // Colours match the brushes slot for slot except 11 (LimeGreen against LightCyan) and
            // 13 (Red against MediumSeaGreen).
            seriesColor[0] = Color.Red;
            seriesColor[1] = Color.Brown;
            seriesColor[2] = Color.Green;
            seriesColor[3] = Color.Cyan;
            seriesColor[4] = Color.Blue;
            seriesColor[5] = Color.DarkRed;
            seriesColor[6] = Color.DarkGreen;
            seriesColor[7] = Color.DarkCyan;
            seriesColor[8] = Color.DarkBlue;
            seriesColor[9] = Color.Navy;
            seriesColor[PAIR_CA] = Color.LightGreen;
            seriesColor[PAIR_CB] = Color.LimeGreen;
            seriesColor[PAIR_CD] = Color.LightBlue;
            seriesColor[PAIR_DA] = Color.Red;
        }
    
        /// <summary>
        /// Copies two bytes from byteArray at start into the first two slots of the destination in
        /// reverse order, so 0x12, 0x34 becomes 0x34, 0x12. The destination needs at least two
        /// slots, and start + 1 must lie inside byteArray.
        /// </summary>
        public static void swapBytes(Byte [] swapBytes, Byte [] byteArray, int start)
        {
	        swapBytes[0] = byteArray[start + 1];
	        swapBytes[1] = byteArray[start];
        }

        /// <summary>
        /// Same as swapBytes for four bytes: source bytes at start..start+3 land in slots 3..0, so
        /// 0x01 0x02 0x03 0x04 becomes 0x04 0x03 0x02 0x01.
        /// </summary>
        public static void swapWords(Byte [] swapWords, Byte [] byteArray, int start)
        {
	        swapWords[0] = byteArray[start + 3];
	        swapWords[1] = byteArray[start + 2];
	        swapWords[2] = byteArray[start + 1];
	        swapWords[3] = byteArray[start];
        }

        /// <summary>
        /// Maps a sweep index onto four bands with raw steps of 150, 250, 500 and 1000. Index 0
        /// gives 1.0, 199 gives 30.85, 200 gives 31.0, 476 gives 100.0 and 776 gives 250.0.
        /// </summary>
        public static float indexToFreq(UInt16 index)
	    {
	        float ret;
	        if(index < 200) ret = (index) * 150 + START_FREQ_150KHz;
	        else if(index < 476) ret = (index - 200) * 250 + START_FREQ_250KHz;
	        else if(index < 776) ret = (index - 476) * 500 + START_FREQ_500KHz;
	        else ret = (index - 776) * START_FREQ_150KHz + START_FREQ_1MHz;
	        // Scales the raw value down, so the steps become 0.15, 0.25, 0.5 and 1.
	        ret /= 1000;
	        return ret;
        }

        /// <summary>
        /// Takes a frequency ten times larger than indexToFreq returns. Each band offset sits half
        /// a step below the band start, so truncation rounds to the nearest index. For example, 10
        /// gives (1000 - 925) / 150 = 0.5, which becomes index 0, and 310 gives 0.5 + 200, which
        /// becomes 200.
        /// </summary>
        public static UInt16 freqToIndex(float freq)
	    {
	        freq *= 100;
	        UInt16 ret;
	        // The base indexes added in the upper branches come from MHzToIndex: 200 for 31, 476
	        // for 100 and 776 for 250. They are the first indexes of those bands in indexToFreq.
	        if (freq < 31000) ret = (UInt16)((freq - 925) / 150);
	        else if (freq < 100000) ret = (UInt16)((freq - 30875) / 250 + MHzToIndex(31));
	        else if (freq < 250000) ret = (UInt16)((freq - 99750) / 500 + MHzToIndex(100)); // offset keeps 100 from rounding up to 101
	        else ret = (UInt16)((freq - 249500) / 1000 + MHzToIndex(250));
	        return ret;
        }

        /// <summary>
        /// From 31 upward each whole unit is 4, 2 or 1 indexes according to the band, so 50 gives
        /// 276, 150 gives 576 and 300 gives 826. indexToFreq maps these back to 50, 150 and 300.
        /// Below 31 the result is the nearest 0.15 step, so 2 gives 7, which indexToFreq turns into
        /// 2.05.
        /// </summary>
        public static UInt16 MHzToIndex(float freq)
        {
	        UInt16 ret;
	        // Below 31 each group of three values spans 20 indexes. The modulo and division here
	        // work on the whole-number part of the value, so no fraction is carried over.
	        // For example, 4 gives 20, and 2 gives 0 + 6 + 1, which is 7.
	        if(freq < 31) if((freq - 1) % 3 != 0) ret = (UInt16)((int)(freq - 1) / 3 * 20 + ((int)(freq - 1) % 3) * 6 + 1);
			              else
						    ret = (UInt16)((freq - 1) / 3 * 20 + ((freq - 1) % 3) * 6 + 0);
            else
                if (freq < 100) ret = (UInt16)((freq - 31) * 4 + 200);
	        else if(freq < 250) ret = (UInt16)((freq - 100) * 2 + 476);
	        else ret = (UInt16)(freq - 250 + 776);
	        return ret;
        }

        /// <summary>
        /// Turns a count of seconds since 1990-01-01 00:00:00 into a DateTime. A value of 0 gives
        /// 1990-01-01 and 31536000 gives 1991-01-01.
        /// </summary>
        public static DateTime formatdateTimeStruct(UInt32 time_word)
        {
	        const Int32 factor = 86400;

	        Byte[] day_months = { 31, 28, 31, 30, 31, 30,
		                      31, 31, 30, 31, 30, 31};

	        Byte[] day_monthsA = { 31, 29, 31, 30, 31, 30,
		                        31, 31, 30, 31, 30, 31};

	        Byte[] day_months_mod = null;

	        // The remainder after whole days holds the time of day, so hour is at most 23.
	        UInt32 tmp = time_word % factor;

	        Byte second = (Byte)(tmp % 60);	 // 0 - 59.
	        Byte minute = (Byte)((tmp / 60) % 60);  // 0 - 59.
	        Byte hour = (Byte)(tmp / 60 / 60);	         //  0 - 23.

	        // First guesses the year from 365-day years, then corrects for leap days already
	        // passed.
	        UInt32 days = time_word / factor;
	        UInt32 years = days / 365;
	        days = days % 365;
	        // (years + 1) / 4 counts leap years before year index years, with 1992 (index 2) as
	        // the first. The unsigned subtraction wraps, so the cast to Int32 is what exposes a
	        // negative result.
	        if((Int32)(days -= ((years + 1) / 4)) < 0)
	        {
		        days += 365;
		        // A negative result moves back one year. That year gets 365 days plus one if it is
		        // a leap year. For 1992-12-31, day 1095 gives years 3 and days 0 - 1, which
		        // becomes years 2 and days 365.
		        if(((--years) + 2) % 4 == 0) days++;
	        }
	        UInt16 year1 = (UInt16)(1990 + years);

	        // A year index whose value plus 2 is divisible by 4 is a leap year here: 1992, 1996
	        // and so on. The check ignores the century rule.
	        if((years + 2) % 4 == 0) day_months_mod = day_monthsA;
	        else day_months_mod = day_months;

	        Byte mon = 0;
	        // Subtracts month lengths until the remainder fits inside the current month. In the
	        // 1992 example, 365 days leave 30 when the loop stops at December.
	        for(mon=0; days >= day_months_mod[mon]; mon++)
		        days -= day_months_mod[mon];

	        // The month and the remaining days are zero-based, so both get 1 added. The example
	        // therefore gives December 31.
	        Byte month = (Byte)(mon + 1);
	        Byte day = (Byte)(days + 1);
    		
	        DateTime dateTimeObj = new DateTime(year1, month, day, hour, minute, second);
            
	        return dateTimeObj;
        }

        /// <summary>
        /// Same calculation as the UInt32 overload, done in signed 64-bit arithmetic, so the
        /// leap-day subtraction can go below zero without the Int32 cast.
        /// </summary>
        public static DateTime formatdateTimeStruct(Int64 time_word)
        {
	        const Int32 factor = 86400;

	        Byte[] day_months = { 31, 28, 31, 30, 31, 30,
		                      31, 31, 30, 31, 30, 31};

	        Byte[] day_monthsA = { 31, 29, 31, 30, 31, 30,
		                        31, 31, 30, 31, 30, 31};

	        Byte[] day_months_mod = null;

	        Int64 tmp = time_word % factor;

	        Byte second = (Byte)(tmp % 60);	 // 0 - 59.
	        Byte minute = (Byte)((tmp / 60) % 60);  // 0 - 59.
	        Byte hour = (Byte)(tmp / 60 / 60);	         //  0 - 23.

	        Int64 days = time_word / factor;
	        Int64 years = days / 365;
	        days = days % 365;
	        if((days -= ((years + 1) / 4)) < 0)
	        {
		        days += 365;
		        if(((--years) + 2) % 4 == 0) days++;
	        }
	        UInt16 year1 = (UInt16)(1990 + years);

	        if((years + 2) % 4 == 0) day_months_mod = day_monthsA;
	        else day_months_mod = day_months;

	        Byte mon = 0;
	        for(mon=0; days >= day_months_mod[mon]; mon++)
		        days -= day_months_mod[mon];

	        Byte month = (Byte)(mon + 1);
	        Byte day = (Byte)(days + 1);
    		
	        DateTime dateTimeObj = new DateTime(year1, month, day, hour, minute, second);
            
	        return dateTimeObj;
        }
        
        /// <summary>
        /// Returns whole seconds since 1990-01-01 midnight, the same origin formatdateTimeStruct
        /// counts from. The cast drops fractional seconds, and dates before 1990 give negative
        /// values.
        /// </summary>
        public static int ConvertToUnixTimestamp(DateTime date)
        {
            DateTime origin = new DateTime(1990,1,1,0,0,0,0);
            TimeSpan diff = date - origin;
            return (int)diff.TotalSeconds;
        
        }

        public static string formatdateTimeString(DateTime dT)
        {
            // "f" is the full date with short time, formatted in the culture stored in
            // currentCulture rather than the thread's current culture.
            return dT.ToString("f",new CultureInfo(currentCulture));
        }

        public static string formatShortDateString(DateTime dT)
        {
            // Unlike formatdateTimeString, this and formatLongTimeString use the thread's current
            // culture.
            return String.Format("{0:d}",dT);            
        }

        public static string formatLongTimeString(DateTime dT)
        {
            return String.Format("{0:T}", dT);
        }

        public static string testResult(UInt16 pass, UInt16 marginal)
        {
            TranslatedStrings Ts = TS;
            string sResult;
            // Compares whole masks. No fail bits gives a pass, marked with an asterisk if any
            // marginal bit is set. A fail counts as marginal only when every fail bit is also
            // marginal: pass 0b0110 with marginal 0b1110 gives "*" + Fail, but with marginal
            // 0b0010 it gives sFail.
            if (pass == 0 && marginal == 0)
                sResult = Ts.sPass;
            else if (pass == 0 && marginal != 0)
                sResult = "*" + Ts.sPass;
            else if ((pass & marginal) == pass)
                sResult = "*" + Ts.Fail;
            else
                sResult = Ts.sFail;

            // The prefix depends only on pass, so a marginal pass still gets "PASS".
            if (bIsToTranslate)
                return (pass == 0 ? "PASS" : "FAIL") + sResult;
            else
                return sResult;

        }
        
        /// <summary>
        /// IsLimit0 short-circuits to N/A before any bit is read.
        /// </summary>
        public static string testResult(UInt16 pass, UInt16 marginal, int bit, bool IsLimit0)
        {
            if (IsLimit0)
                return (bIsToTranslate ? "INFO" : "") + TS.sNA;
            string sResult;
	        int testpass,testmarginal;

	        // Only one bit of each mask is kept. For bit 2, pass 0b0100 with marginal 0 gives
	        // sFail, and with marginal 0b0100 it gives "*" + Fail.
	        testpass = pass & (1 << bit);
            testmarginal = marginal & (1 << bit);
	        if(testpass == 0 && testmarginal == 0) sResult = TS.sPass;
	        else if(testpass == 0 && testmarginal != 0) sResult = "*" + TS.sPass;
	        else if(testpass != 0 && testmarginal != 0) sResult = "*" + TS.Fail;
	        else sResult = TS.sFail;

            if (bIsToTranslate)
                return (testpass == 0 ? "PASS" : "FAIL") + sResult;
            else
                return sResult;

        }
        
        /// <summary>
        /// Same bit rules as testResult with a bit, but it returns fixed English words and never
        /// adds a translation prefix.
        /// </summary>
        public static string testResultFiber(UInt16 pass, UInt16 marginal, int bit, bool IsLimit0)
        {
            if( IsLimit0 ) return TS.sNA;

            string sResult;
	        int testpass,testmarginal;

	        testpass = pass & (1 << bit);
            testmarginal = marginal & (1 << bit);
	        if(testpass == 0 && testmarginal == 0) sResult = "Pass";
	        else if(testpass == 0 && testmarginal != 0) sResult = "*Pass";
	        else if(testpass != 0 && testmarginal != 0) sResult = "*Fail";
	        else sResult = "Fail";

            return sResult;
        }

        /// <summary>
        /// Whole-mask version. Any non-zero pass with any non-zero marginal gives the marginal
        /// cross, without the subset test used by testResult.
        /// </summary>
        public static Image testResultImage(UInt16 pass, UInt16 marginal)
        {
            Image image;
        	if(pass == TEST_PASS && marginal == TEST_PASS) image = Resources.check2; 
	        else if(pass == TEST_PASS && marginal != TEST_PASS) image = Resources.check2m;
	        else if(pass != TEST_PASS && marginal != TEST_PASS) image = Resources.cross2m;
	        else image = Resources.cross2;
            return image;
        }
        
        public static Image testResultImagePair(UInt16 testResult, UInt16 marginal, int pair)
        {
            Image img;
	        // Each pair owns the bit at its PAIR_ index, so PAIR_B (1) checks bit 0b10 in both
	        // masks.
	        int bit = 1 << pair;
	        int pass = testResult & bit;
	        int mg = marginal & bit;
	        if(pass == TEST_PASS && mg == TEST_PASS) img = Resources.check2;
	        else if(pass == TEST_PASS && mg != TEST_PASS) img = Resources.check2m;
	        else if(pass != TEST_PASS && mg != TEST_PASS) img = Resources.cross2m;
	        else img = Resources.cross2;
            return img;
        }

        /// <summary>
        /// Same rules as testResultImagePair, returned as text with an optional PASS or FAIL prefix
        /// taken from the pair's pass bit.
        /// </summary>
        public static string testResultPair(UInt16 testResult, UInt16 marginal, int pair, bool IsLimit0)
        {
            if (IsLimit0)
                return (bIsToTranslate ? "INFO" : "") + TS.sNA;

            int bit = 1 << pair;
            int pass = testResult & bit;
            int mg = marginal & bit;
            TranslatedStrings Ts = MainForm.TS;
           
            string sResult;
            
            if (pass == TEST_PASS && mg == TEST_PASS) sResult = TS.sPass;
            else if (pass == TEST_PASS && mg != TEST_PASS) sResult = "*" + TS.sPass;
            else if (pass != TEST_PASS && mg != TEST_PASS) sResult = "*" + TS.Fail;
            else sResult = TS.sFail;

            if (bIsToTranslate)
                return (pass == TEST_PASS ? "PASS" : "FAIL") + sResult;
            else
                return sResult;
        }

        /// <summary>
        /// Maps result text back to an icon by comparing it with strings built from MainForm.TS.
        /// Any text that matches none of them, N/A included, gets the na image.
        /// </summary>
        public static Image testResultImage(string testResult)
        {
            Image image;
            TranslatedStrings Ts = MainForm.TS;
            if (testResult == Ts.sPass) image = Resources.check2;
            else if (testResult == "*" + Ts.sPass) image = Resources.check2m;
            else if (testResult == "*" + Ts.sFail) image = Resources.cross2m;
            else if (testResult == Ts.sFail) image = Resources.cross2;
            else image = Resources.na;

            return image;
        }

        /// <summary>
        /// A value with several type bits set, or with none of the listed bits, falls through to
        /// N/A.
        /// </summary>
        public static string formatTestType(UInt32 testType)
        {
	        switch (testType)
	        {
		        case TESTTYPE_TWISTEDPAIR: return sTWISTEDPAIR;
		        case TESTTYPE_COAX: return sCOAX;
		        case TESTTYPE_POE: return sPOE;
		        case TESTTYPE_FIBER: return sFIBER;
		        case TESTTYPE_FIBER2: return sFIBER2;
		        case TESTTYPE_FIBER2_PM: return sFIBERPM;
                case TESTTYPE_FIBER_LOOPBACK: return sFIBERLOOPBACK;
                case TESTTYPE_FIBER_SINGLE: return sFIBERSINGLE;
                case TESTTYPE_TDR: return sTDR;
                case TESTTYPE_COAX_TDR: return sCOAX_TDR;
                case TESTTYPE_OTDR: return sOTDR;
                case TESTTYPE_AXT: return sAXT;
                case TESTTYPE_FIBER3: return sFIBER3;
                case TESTTYPE_FIBER3_PM: return sFIBER3PM;
	        }
	        return sNA;
        }

        /// <summary>
        /// Tests with no entry here, such as TEST_TDR and the fiber and alien crosstalk bits,
        /// return the N/A text.
        /// </summary>
        public static string formatTestName(int testName)
        {
	        switch (testName)
	        {
		        case TEST_LINEMAP: return TS.Wiremap;
		        case TEST_LENGTH: return TS.Length;
		        case TEST_RESIST: return TS.DCResistance;
		        case TEST_CAPAC: return TS.Capacitance;
		        case TEST_IMPED: return TS.Impedance;
		        case TEST_DELAY: return TS.PropagationDelay;
                case TEST_HEADROOM: return TS.Headroom;
		        case TEST_NEXT: return TS.NEXT;
		        case TEST_RTNLOSS: return TS.ReturnLoss;
                case TEST_ATTEN: return TS.sATTEN;
                case TEST_ACRN: return TS.ACRN;
                case TEST_ACRF: return TS.ACRF;
                case TEST_PSNEXT: return TS.PSNEXT;
		        case TEST_PSACRN: return TS.PSACRN;
		        case TEST_PSACRF: return TS.PSACRF;
	        }
	        return MainForm.TS.sNA;
        }

        /// <summary>
        /// Empties everything in MF.storage before writing the running assembly's version under
        /// "IDCversion", so that key is the only entry left afterwards.
        /// </summary>
        public static void OnStartDifferentIDCversion(MainForm MF)
        {
            // clear the applciation data storage
            MF.storage.Clear();

            // add executable version number in it
            MF.storage["IDCversion"] = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Computes 10 raised to -dbVal / 1000, times 1000. A dbVal of 0 gives 1000 and 1000 gives
        /// 100, and each further 1000 divides the result by ten.
        /// </summary>
        public static double dbm2microWatts(double dbVal)
        {
            return (double)(Math.Pow((double)10, (double)(-dbVal / 1000))) * 1000;
        }
    }
}

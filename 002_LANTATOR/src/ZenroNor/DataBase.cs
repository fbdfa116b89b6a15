using System;
using System.Collections.Generic;
using System.IO;

namespace ZenroNor
{
    /// <summary>
    /// One active job from the job summary file. JobIndex is the number appended to "FileSummary"
    /// to find that job's tests.
    /// </summary>
    struct JobInfo
    {
        public string JobName;    // String containing name of the job.
        public uint   JobIndex;   // Unique index of the job.

        public JobInfo(string jobname, uint jobIndex)
        {
            JobIndex = jobIndex;
            JobName = jobname;
        }
    }

    /// <summary>
    /// One active test from a job's file summary. Fail is true for any non-zero pass/fail value.
    /// </summary>
    struct TestInfo
    {
        public string Name;       // String containing name of the test.
        public ushort Index;      // Unique index of the test.
        public string FilePath;   // File path for test file.
        public bool Fail;         // True if pass/fail status indicates failure

        public TestInfo(string name, ushort index, string filepath, bool fail)
        {
            Name = name;
            Index = index;
            FilePath = filepath;
            Fail = fail;
        }
    }

    sealed class DataBaseConstants
    {
        /*
        * Local String Contants
        */
        // backslach
        public const string BACKSLASH = @"\";

        // root directory name
        public const string ROOTDIRECTORY = "stored_tests";

        // job summary file name 
        public const string JOBSUMMARY = "JobSummary";

        // file summary file name
        public const string FILESUMMARY = "FileSummary";

        // job file name extension
        public const string JOBEXTENSION = ".job";

        // test file name extenstion used to verify LT2 test files
        public const string LT2EXTENSION = ".LT1";

        // Length of firmware version number.
        public const int FIRMWAREVERSIONLEN = 12;

        // Index into wiremap and pass fail arrays for tws
        public const int NEFE = 2;

        // frequency point into pair array
        public const int NEnd = 0;
        public const int FEnd = 1;

        // Number of pairs used for splitting cable into sets
        public const int MAXSPLITPAIRS = 2;

        // Maximum pair count, defined in WireMap.h 
        public const int MAXPAIRS = 4;

        // Maximum test name length;
        public const int MAXLEN_TESTNAME = 18;

        // User name length;
        public const int MAXLEN_USERNAME = 24;

        // Contractor name length;
        public const int MAXLEN_CONTRACTORNAME = 20;

        // Length of name used to specified the cable type.
        public const int MAXLEN_CABLENAME = 32;

        // Graph data definitions
        public const int CURVE_POINTS = 18;

        // Defined in test1_bounding.h
        public const int MAX_WIRES = 9;

        // Maximum number of pair split combinations.
        public const int MAX_COMBO_PAIRS = 6;

        // Maximum pair combinations for ELFEXT.
        public const int MAX_ELFEXT_PAIRS = 12;

        /// <summary>
        /// MAX_FIELDS follows the last real field, so its value is the field count (7).
        /// </summary>
        public enum LimitTableField
        {
            NEXT, Attenuation, ACR, ReturnLoss, ELFEXT,
            PSNext, PSElfext,
            MAX_FIELDS
        }

        // ------- read root job directory Definitions -------

        // job status
        public enum JobStatus
        {
            ACTIVE, DELETED, PACKED
        }

        // job summary line field formats
        public enum JobSummaryField
        {
            JOBINDEX, JOBNAME, JOBSTATUS
        }

        // file summary field format        
        public enum FileSummaryField
        {
            JOBINDEX, NAME, FILENAME, TESTLENGTH, PASSFAILSTATUS, STATUS, TESTINDEX
        }

        // test status
        public enum TestStatus
        {
            ACTIVE, DELETED, PACKED
        }

        /// <summary>
        /// Values for TestHeader->TestType
        /// </summary>
        public const UInt32 TESTTYPE_TWISTEDPAIR = 0x01;    //!< Twisted Pair test conducted by LT8000 series tester
        public const UInt32 TESTTYPE_COAX = 0x02;   //!< Coaxial cable test conducted by LT8000 series tester
        public const UInt32 TESTTYPE_POE = 0x04;    //!< PowerOverEthernet(POE) test conducted by LT8000 series tester
        public const UInt32 TESTTYPE_FIBER = 0x08;  //!< Fiber Optic test
        public const UInt32 TESTTYPE_FIBER2 = 0x10; //!< Unused
        public const UInt32 TESTTYPE_FIBER_POWER = 0x20;  //!< Fiber Optic power mode
        public const UInt32 TESTTYPE_TDR = 0x40;    //!< TDR test
        public const UInt32 TESTTYPE_COAX_TDR = 0x80;   //!< Coaxial TDR test
        public const UInt32 TESTTYPE_OTDR = 0x100;  //!< OTDR test
        public const UInt32 TESTTYPE_AXT = 0x200;   //!< FTTH (Fiber To The Home) test
        public const UInt32 TESTTYPE_FIBER_LOOPBACK = 0x400;  //!< Unused
        public const UInt32 TESTTYPE_FIBER_SINGLEFIBER = 0x800;  //!< Unused
        /// <summary>
        /// TestHeader->TestType
        /// This structure defines the beginning of *.LT2 and *.LT8 files.
        /// A version number is required to accomodate future changes.
        /// </summary>
        public const UInt32 TEST_WIREMAP = 0x00000001;   // test_wiremap
        public const UInt32 TEST_HEADER_REVISION = 2;   // test_revision
        public const UInt32 TEST_RESIST = 0x00000002;    // test_resist
        public const uint TEST_LENGTH       = 0x00000004;   // test_length
        public const uint TEST_CAPAC        = 0x00000008;   // test_capac
        public const uint TEST_NEXT         = 0x00000010;   // test_next
        public const uint TEST_ATTEN        = 0x00000020;   // test_atten
        public const uint TEST_ACR          = 0x00000040;   // test_acr
        public const uint TEST_RTNLOSS      = 0x00000080;   // test_rtnloss
        public const uint TEST_IMPED        = 0x00000100;   // test_imped
        public const uint TEST_DELAY        = 0x00000200;   // test_delay
        public const uint TEST_PSNEXT       = 0x00000400;   // test_psnext
        public const uint TEST_PSACR        = 0x00000800;   // test_psacr
        public const uint TEST_HEADROOM     = 0x00001000;   // test_headroom
        public const uint TEST_ELFEXT       = 0x00002000;   // test_elfext
        public const uint TEST_PSELFEXT     = 0x00004000;   // test_pselfext

        public const uint TEST_TDR = 0x00008000;
        public const uint TEST_FIBER = 0x00010000;   // test report uses this define.
        public const uint TEST_FIBER_POWER = 0x00010000;
        public const uint TEST_FIBER_ATTEN = 0x00200000;
        public const uint TEST_FIBER_LENGTH = 0x00400000;

        public const int OTDR_PULSE_WIDTH_HIGH = 0;
        public const int OTDR_RAMSLOPE_LOW = 7;
        public const int TDR_MAX_RAMSLOPE = 8;

        public enum TDR_OTDR_TESTID
        {
            TDR, OTDR_LOW, OTDR_MED, OTDR_HIGH
        }

        public const int SIZEOFTESTSUMMARY = 1364;
        public const int SIZEOFGRAPH_DATA_HEADER = 8;
        public const int SIZEOFTDR_SWEEP_HEADER = 70;

        /// <summary>
        /// test result status
        /// </summary>
        public const int TESTPASS = 0;

        /// <summary>
        /// Coaxial Connector Types.
        /// </summary>
        public enum AdapterIDTable
        {
            COAX_MIN = 4000,
            COAX_ID = 4000,
            COAX_MAX = 4000,
            FIBER_MIN = 3000,
            FIBER_850MM = 3002,
            FIBER_1300MM = 3001,
            FIBER_1310SM = 3003,
            FIBER_1550SM = 3004,
            FIBER_FIBERTEK2_MM = 3005,
            FIBER_FIBERTEK2_SM = 3006,
            FIBER_MAX = 3998,
            TRACETEK_MIN = 3999,
            TRACETEK_ID = 3999,
            TRACETEK_MAX = 3999,
            POE_MIN = 6008,
            POE_CAT6 = 6008, POE_MAX = 6008
        }

        public const string TESTER_HEADER_TYPE = "Lantek 1";
        public const string EMPTY_STRING = "N/A";
        public const int DEFAULT_DATA = 0;
        public const int TRUE = 1, FALSE = 0;

        /// Cable Types
        /// Symmetrical pairs consisting of 4 pairs and a shield (optional).
        public const int CABLE_SHIELD = 0x0001;
        public const int CABLE_PAIR_A = 0x0002;
        public const int CABLE_PAIR_B = 0x0004;
        public const int CABLE_PAIR_C = 0x0008;
        public const int CABLE_PAIR_D = 0x0010;
        public const int CABLE_COAX = 0x0020;
        public const int CABLE_FIBER = 0x0040;


        /// <summary>
        /// Test Margin definitions, Standards stated in MHz.
        /// </summary>
        public const int MARG_RESIST = 1;
        public const int MARG_LENGTH = 5;
        public const int MARG_CAPAC = 2;
        public const int MARG_RF = 2;

        // Minimum starting IL value requirement.
        public const int MARG_IL_MINIMUM_START_LIMIT = 30;
        public const int MARG_IMPED = 50;
        public const int MARG_DELAY = 3;
        public const int MARG_SKEW = 15;

        // POE pair index values, used in Test->DirStruct[n].PChan[i] manipulation
        public const int VALID_POE_PAIR_INDEX_1 = 1;
        public const int VALID_POE_PAIR_INDEX_2 = 3;

        // Computing Absolute values for NEXT, ACR-N, RL
        public const int TEN_PERCENT_OVER = 2;
        public const int PERCENT_OVER_VALUE = 110;

        public const int MAX_CAP_TEST_FREQKHZ = 250000;

        // NEXT measured with 4dB loss margin against IL limit
        public const int NEXT_4DB_MASK = 0x3F;
        public const int NEXT_4DB_NE_SHIFT = 0;
        public const int NEXT_4DB_FE_SHIFT = 6;

        // ACRN measured with 4dB loss margin against IL limit
        public const int ACRN_4DB_MASK = 0xF;
        public const int ACRN_4DB_NE_SHIFT = 8;
        public const int ACRN_4DB_FE_SHIFT = 12;

        public const int RL_3DB_MASK = 0xF;
        public const int RL_3DB_NE_SHIFT = 8;
        public const int RL_3DB_FE_SHIFT = 12;

        ///<summary>
        ///PSNEXT measured with 4dB loss margin against IL limit
        ///</summary>
        public const int PSNEXT_4DB_MASK = 0xF;
        public const int PSNEXT_4DB_NE_SHIFT = 0;
        public const int PSNEXT_4DB_FE_SHIFT = 4;

        /// <summary>
        /// PSACR-N measured with 4dB loss margin against IL limit
        /// </summary>
        public const int PSACRN_4DB_MASK = 0xF;
        public const int PSACRN_4DB_NE_SHIFT = 0;
        public const int PSACRN_4DB_FE_SHIFT = 4;

        /// <summary>
        /// Current TDR Circuit specific conversion between DAC step size
        /// and corresponding ohm value.
		/// Will NOT be used in Tempest-1000, Catatlyst-8000 and above TDR/OTDR processing
        /// </summary>
        public const int TDR_CONVERT_COUNT_TO_OHM = 3900;

        /// <summary>
        /// Current TDR Impedance related constant.
        /// </summary>
        public enum TDRImpedanceCalFields
        {
            VLo, // Vlo of TDR Circuit
            DACVlo, // Tdr Low DAC, crossing 1 Volt point
            VHi, // Vhi of Tdr Circuit
            DACVHi, // TDR High DAC
            TDRStartDAC, // TDR starting DAC
            MAX_FIELDS
        }

        /// <summary>
        /// Fiber related Defines
        /// </summary>

        public const int FIBER_MAX_WAVELENGTH = 2; // Zero And one are used.
        public const string FIBER_REPLACE_STRING = "F ";


        /// <summary>
        /// Fiber Single/Loopback remote names.
        /// </summary>
        public const string FIBER_LOOPBACKNAME = "Loopback";
        public const string FIBER_SINGLEFIBERNAME = "Single Fiber";

        public const int MAX_STRING_LEN = 32;
        public const int SIZEOF_CALIBRATION_INFO_HEADER = 166;
        public const int UNUSED_BUFFER_SIZE = 40;

        public enum TDRDACFields // Structure data member names and indexes
        {
            DACStart,
            DACStop,
            DecrementalVal,
            DACArray1,
            DACArray2,
            ADCArray1,
            ADCArray2,
            Channel,
            Offset,
            Ramslope,
            Pulsewidth,
            Termination1,
            Termination2,
            TermPoint,
            MAX_FIELDS
        }

        /// <summary>
        /// Advanced Wiremap definitions.
        /// </summary>
        public const int SIZEOF_ADVANCED_WIREMAP_DATA = 162;

        /// <summary>
        /// Fiber power definitions
        /// </summary>
        public const int SIZEOF_FIBER_POWERDATA = 12;
    }

    class Test : List<TestInfo>
    {
        private Test()
        {
            Clear();
        }
        /// <summary>
        /// The job's tests are loaded at construction. status is not assigned here.
        /// </summary>
        public Test(string RootPath, uint JobIndex, ref bool status)
        {
            FindAllTests(RootPath, JobIndex);
        }

        public bool FindAllTests(string RootPath, uint JobIndex)
        {
            string LineIn;
            string TestSummaryFile;
            StreamReader SummaryFileStream;
            string Testname = "";
            string FileName = "";
            ushort TestIndex = 0;
            bool TestFail = false;

            Clear();

            // The file name has no separator before the index. For RootPath "D:\x" and JobIndex 3
            // it is "D:\x\FileSummary3".
            TestSummaryFile = RootPath + DataBaseConstants.BACKSLASH + DataBaseConstants.FILESUMMARY + JobIndex;

            if (File.Exists(TestSummaryFile) == false)
            {
                return false;
            }

            // A missing or unopenable summary returns false with the list empty.
            try
            {
                SummaryFileStream = new StreamReader(TestSummaryFile);
            }
            catch
            {
                return false;
            }

            // Read each line in the file
            while (true)
            {
                try
                {
                    LineIn = SummaryFileStream.ReadLine();
                }
                catch
                {
                    // A read error returns false and keeps the tests added so far.
                    return false;
                }

                if (LineIn == null)
                {
                    break;  // No more lines on file
                }

                // Only lines for which FindActiveTest returns 0 (ACTIVE, that is, not deleted or
                // packed) are added. Malformed lines are skipped, not reported.
                if (FindActiveTest(LineIn, out Testname, out FileName, out TestFail, out TestIndex) != 0)
                    continue; // onto next line

                Add(new TestInfo(Testname, TestIndex, FileName, TestFail));
            }//end while

            SummaryFileStream.Close();
            return true;
        }


        /// <summary>
        /// A line such as "3, Office1, T0001.LT1, 120, 0, 0, 17" gives name "Office1", file
        /// "T0001.LT1", a pass, status 0 and index 17. It returns the last parsed status, or -1 on
        /// a bad number.
        /// </summary>
        int FindActiveTest(string Testline, out string Testname, out string FileName, out bool TestFail, out ushort Testindex)
        {
            string field;
            DataBaseConstants.FileSummaryField Index = DataBaseConstants.FileSummaryField.JOBINDEX;
            int TestStatus = -1;

            Testname = null;
            FileName = null;
            TestFail = false;
            Testindex = 0;

            // The split is on commas only, so a test name containing a comma shifts every later
            // field.
            string[] pieces = Testline.Split(new char[] { ',' });
            foreach (string s in pieces)
            {
                field = s;

                switch (Index)
                {
                    case DataBaseConstants.FileSummaryField.JOBINDEX:
                        break;
                    case DataBaseConstants.FileSummaryField.NAME:
                        Testname = field.Trim();
                        break;

                    case DataBaseConstants.FileSummaryField.FILENAME:
                        FileName = field.Trim();
                        break;

                    case DataBaseConstants.FileSummaryField.TESTLENGTH:
                        break;

                    // TestStatus holds the pass/fail value until STATUS overwrites it. A line that
                    // ends before STATUS returns the pass/fail value as its status.
                    case DataBaseConstants.FileSummaryField.PASSFAILSTATUS:
                        if (!int.TryParse(field, out TestStatus))
                            return (-1);

                        if (TestStatus != DataBaseConstants.TESTPASS)
                            TestFail = true;

                        break;

                    case DataBaseConstants.FileSummaryField.STATUS:
                        if (!int.TryParse(field, out TestStatus))
                            return (-1);

                        break;

                    case DataBaseConstants.FileSummaryField.TESTINDEX:
                        if (!ushort.TryParse(field, out Testindex))
                            return (-1);

                        break;

                }/*end switch*/
                // Index counts fields, so it can run past TESTINDEX on extra fields, which then
                // match no case.
                Index++;
            }
            return (TestStatus);
        }
    }

    class Job : List<JobInfo>
    {
        private Job()
        {
            Clear();
        }
        /// <summary>
        /// status reports whether the job summary was found and read to the end.
        /// </summary>
        public Job(string RootPath, ref bool status)
        {
            status = FindAllJobs(RootPath);
        }
        public bool FindAllJobs(string RootPath)
        {
            string LineIn;
            string JobSummaryFile;
            StreamReader SummaryFileStream;
            string jobName = "";
            uint jobIndex = 0;

            Clear();

            JobSummaryFile = RootPath + DataBaseConstants.ROOTDIRECTORY + DataBaseConstants.BACKSLASH + DataBaseConstants.JOBSUMMARY;
            // This second assignment is the one used, so the summary is looked for directly in
            // RootPath.
            JobSummaryFile = RootPath + DataBaseConstants.BACKSLASH + DataBaseConstants.JOBSUMMARY;

            if (File.Exists(JobSummaryFile) == false)
            {
                return false;
            }

            try
            {
                SummaryFileStream = new StreamReader(JobSummaryFile);
            }
            catch
            {
                return false;
            }

            // Read each line in the file
            while (true)
            {
                try
                {
                    LineIn = SummaryFileStream.ReadLine();
                }
                catch
                {
                    return false;
                }

                if (LineIn == null)
                {
                    break;  // No more lines on file
                }

                // Only jobs whose status field is 0 (ACTIVE) are listed. Deleted, packed and
                // malformed lines are skipped.
                if (FindActiveJob(LineIn, out jobName, out jobIndex) != 0)
                    continue; // onto next line

                Add(new JobInfo(jobName, jobIndex));
            }//end while

            SummaryFileStream.Close();

            return true;
        }

        /// <summary>
        /// A line such as "2, Building A, 0" gives index 2 and name "Building A", and returns
        /// status 0. A line with fewer than three fields, or with a bad number, returns -1.
        /// </summary>
        int FindActiveJob(string jobline, out string jobname, out uint jobindex)
        {
            DataBaseConstants.JobSummaryField Index = DataBaseConstants.JobSummaryField.JOBINDEX;
            jobname = null;
            jobindex = 0;

            string field;
            int JobStatus;

            string[] pieces = jobline.Split(new char[] { ',' });
            foreach (string s in pieces)
            {
                field = s;

                switch (Index)
                {
                    case DataBaseConstants.JobSummaryField.JOBINDEX:
                        if (!uint.TryParse(field, out jobindex))
                            return (-1);

                        break;

                    case DataBaseConstants.JobSummaryField.JOBNAME:
                        jobname = field.Trim();
                        break;

                    case DataBaseConstants.JobSummaryField.JOBSTATUS:
                        if (!int.TryParse(field, out JobStatus))
                            return (-1);

                        // Returns at the status field, so anything after the third field is never
                        // read.
                        return (JobStatus);

                }/*end switch*/
                Index++;
            }
            return (-1);
        }
    }
}

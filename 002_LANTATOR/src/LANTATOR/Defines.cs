/*
 * Collects application-wide constants: product and manufacturer names, help and update locations,
 * install and project directories, file extensions, test-file name patterns, handset model names
 * and caps on report size.
 */
namespace LANTATOR
{
    class Defines
    {
        //LANTATOR SW defines
	    public const string LANTATOR_SW					= "LANTEK Reporter Software II";
	    public const string Manufacturer				= "Northwind Instruments, Inc.";
	    public const string sHelpFile					= "/LANTATOR_Help.htm";
        public const string sUpdateURL                  = "http://www.vendor.example/lantek/upgrade/";   

        // Project Info
	    public const string LRSDirectory				= "C:\\Program Files\\Northwind Instruments\\LANTATOR\\";
	    public const string ProjectDirectory			= "\\RALMETEC Files\\";
	    /// <summary>
	    /// JobExt and ProjectExt have no leading dot, while HelpExt has one.
	    /// </summary>
	    public const string JobExt						= "job";	
	    public const string ProjectExt					= "sdf";
        
        //other
	    public const string HelpExt						= ".pdf";   
        public const string LT1Test                     = "LT1";
        public const string LT2Test                     = "LT2";
        public const string LT3Test                     = "LT3";
        /// <summary>
        /// The ? wildcard lets one pattern cover LT1, LT2 and LT3, and .p. and .f. narrow the match
        /// to the passed and failed names.
        /// </summary>
        public const string TestFilter                  = "*.LT?";
        public const string PassedTestFilter            = "*.p.LT?";
        public const string FailedTestFilter            = "*.f.LT?";
        public const string ITFFilter                   = "*.itf";
        public const string STORED_TESTS                = "stored_tests";
        public const string LANTEK                      = "LANTEK";
        public const string LANTEKII                    = "LANTEK II";
        public const string LANTEKIII                   = "LANTEK III";
        public const string USB                         = "USB";
        public const string ZIP_UNLOCK_CODE             = "YOUR_ZIP_UNLOCK_CODE";
        //Max tests the program will allow the user to go up to
        public const int MAX_TESTS_BRIEF_REPORT         = 1000;
        /// <summary>
        /// The detailed cap is lower than the brief one: 700 against 1000.
        /// </summary>
        public const int MAX_TESTS_DETAILED_REPORT      = 700;

           
    }//end class Defines
}//end namespace LANTATOR

/*
 * Holds literal command text for a handset shell: directory listing and navigation, Zmodem sends
 * of LT1 and LT2 result files, and identity and info queries.
 */
namespace LANTATOR
{
    public class Cmd
    {
        /// <summary>
        /// LS, CD and the two SendZmodem prefixes end in a space so a path can be appended
        /// directly.
        /// </summary>
        public	const string LS							= "ls ";        
		public	const string CD							= "cd ";
		public	const char CR							= '\r';
		public	const char BS							= '\\';
		public	const string UP							= "..";
		public	const string UP_Directory				= "cd ..\n";
		public	const string LT1_SendZmodem				= "sz ";
        public  const string LT2_SendZmodem             = "lsz -bq ";		
        /// <summary>
        /// LT1 files are sent with sz and LT2 files with lsz -bq; the .p. and .f. wildcards match
        /// the PASSED and FAILED names.
        /// </summary>
        public	const string ZMODEM_SEND_ALL_LT1		= "sz *.*.LT1\r";
        public	const string ZMODEM_SEND_PASSED_LT1		= "sz *.p.LT1\r";
        public	const string ZMODEM_SEND_FAILED_LT1		= "sz *.f.LT1\r";
        public	const string ZMODEM_SEND_ALL_LT2		= "lsz -bq *.*.LT2\r";
        public	const string ZMODEM_SEND_PASSED_LT2		= "lsz -bq *.p.LT2\r";
        public	const string ZMODEM_SEND_FAILED_LT2		= "lsz -bq *.f.LT2\r";
		public	const string Exit						= "exit\r";
        public  const string IDN                        = "IDN?\r";
        public  const string Hello                      = "Hello\r";
        public  const string Shell                      = "shell\r";
        /// <summary>
        /// FUS and FUST end in a newline, while most other commands end in a carriage return.
        /// </summary>
        public  const string FUS                        = "fus\n";
        public  const string FUST                       = "fust\n";
        public  const string NEInfo                     = "neinfo\r";
        public  const string FEInfo                     = "feinfo\r";
        public  const string Info                       = "info\r";
        public  const string LT2_SendZmodemVerbose      = "lsz -bv ";
    }//end class Cmd
}//end namespace LANTATOR

/*
 * Gathers shared strings: PC-side directory and file names with backslash separators, a Unix-style
 * stored-tests path with forward slashes, status label keys, and a dotted key for battery voltage.
 */
using System;

namespace LANTATOR
{
    public class StringConstants
    {
        public	const string	LANTEK				= "LANTEK";
		public	const string	FieldUpgradeDir		= "\\FieldUpgrade\\";
        /// <summary>
        /// The trailing slash lets a file name be appended directly.
        /// </summary>
        public  const string    StoredTestsDir      = "/var/tmp/stored_tests/";
		public  const string    HelpFile			= "/FieldUpgrade_Help.htm";
		public	const string	Version				= "Version";
		public	const string	VersionFile			= "VERSION.TXT";
		public	const string	LANTEKDisk			= "LANTEK_DISK";
		public	const string	FileCopyFilename	= "\\filemove.avi";
        public  const string    Serial              = "Serial";
        public  const string    Error               = "Error";
        public  const string    NotRespondingOn     = "NotRespondingOn";
        public  const string    ConnectedTo         = "ConnectedTo";
        public  const string    Validating          = "Validating";
        /// <summary>
        /// The dot separates a section from a field name within a single key.
        /// </summary>
        public  const string    BatteryVoltage      = "EndInfo.battv";
        public  const string    From                = "From";
        public  const string    To                  = "To";
	}//end class StringConstants
}//end namespace LANTATOR

/*
 * Decodes a fixed-layout calibration record from a byte buffer: a four-byte timestamp, five
 * 32-byte text fields and a two-byte ATE id. Only the timestamp and the firmware string are
 * exposed through properties.
 */
using System;

namespace LANTATOR
{
    public class CALIBRATION_INFO
    {
        private const int    MAX_STRING_LEN = 32;
		private uint		 _dateTime;
		private string 		 _fwVersion, builder, operatorName, location, ATEVersion;
        private short		 ATEid;

        public uint dateTime {get{return _dateTime;}
                                set{_dateTime = value;}
                             }

        public string fwVersion {get{return _fwVersion;}
                                set{_fwVersion = value;}
                                }
        /// <summary>
        /// Reads the record starting at Index and returns Index + 166 (4 + 5×32 + 2), the offset
        /// just past it; for example, Index 10 returns 176. testData must hold at least 166 bytes
        /// from Index.
        /// </summary>
        public int parse(byte[] testData, int Index)
	    {
		    byte[] bData = 
			    new byte[4];
		    Utilities.swapWords(bData, testData, Index);
		    _dateTime = BitConverter.ToUInt32(bData, 0 );
		    Index += 4;

		    // _fwVersion
		    int ii = 0;
		    // Each text field always takes 32 bytes whatever its content, with each byte turned
		    // into one char, so Index moves by 32 per field.
		    for ( ; ii < MAX_STRING_LEN; ii++, Index++)
                _fwVersion += Convert.ToChar(testData[Index]);
            // Text is cut at the first null character, so "V1.2" followed by 28 nulls becomes
            // "V1.2".
            if (_fwVersion.IndexOf('\0') != -1) _fwVersion = _fwVersion.Substring(0, _fwVersion.IndexOf('\0')); else _fwVersion.Insert(31, "\0");

            ii = 0;
		    for ( ; ii < MAX_STRING_LEN; ii++, Index++)
                builder += Convert.ToChar(testData[Index]);
            if (builder.IndexOf('\0') != -1) builder = builder.Substring(0, builder.IndexOf('\0')); else builder.Insert(31, "\0");

            ii = 0;
		    for ( ; ii < MAX_STRING_LEN; ii++, Index++)
                operatorName += Convert.ToChar(testData[Index]);
            if (operatorName.IndexOf('\0') != -1) operatorName = operatorName.Substring(0, operatorName.IndexOf('\0')); else operatorName.Insert(31, "\0");

            ii = 0;
		    for ( ; ii < MAX_STRING_LEN; ii++, Index++)
                location += Convert.ToChar(testData[Index]);
            if (location.IndexOf('\0') != -1) location = location.Substring(0, location.IndexOf('\0')); else location.Insert(31, "\0");

            ii = 0;
		    for ( ; ii < MAX_STRING_LEN; ii++, Index++)
                ATEVersion += Convert.ToChar(testData[Index]);
            if (ATEVersion.IndexOf('\0') != -1) ATEVersion = ATEVersion.Substring(0, ATEVersion.IndexOf('\0')); else ATEVersion.Insert(31, "\0");

		    // The ATE id follows the five text fields directly, at record offset 164.
		    Utilities.swapBytes( bData, testData, Index );
		    ATEid = BitConverter.ToInt16( bData, 0 );
		    Index += 2;

		    return Index;
	    }//end parse()
    }//end class
}//end namespace

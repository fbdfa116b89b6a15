/*
 * Holds one performance test result as 64-bit counters and moves it between an XML element, a
 * DataRow and display strings. parse reads the counters as signed longs and keeps them as UInt64.
 * FillRowData writes them as Int64, and ParseTestData casts them back. The cable standard is
 * captured only when the caller passes type code 4, and it is not stored in the row or shown in
 * the display strings.
 */
using System;
using System.Xml.XPath;
using System.Data;

namespace LANTATOR
{
    public class S_Performance
    {
        internal enum CableErrorLimitEnumType
        {
               IEEE802_3 = 0,
               Custom
        };
        
        private enum Range : byte
        {
            Min = 0,
            Max = 100
        };

      
        private S_Convert.resultType result;
        private int errCode;
        private int type;
        /// <summary>
        /// The counters start at zero, so an absent attribute reads as 0 rather than blank.
        /// </summary>
        private UInt64 threshold = 0;
        private UInt64 duration = 0;
        private UInt64 transmitted = 0;
        private UInt64 received = 0;
        private UInt64 errors = 0;
       
       
        /// <summary>
        /// Set only by parse, and only when iType is 4; otherwise it keeps its value, null until
        /// first set.
        /// </summary>
        public string CableStandard;

        public S_Performance()
        {
         
        }

        public UInt64 Duration { get { return duration; } }
        public UInt64 Transmitted { get { return transmitted; } }
        public UInt64 Received { get { return received; } }
        public UInt64 Errors { get { return errors; } }

        /// <summary>
        /// Format G gives plain decimal digits, e.g. 1500 becomes "1500". Result, type and errCode
        /// are not included.
        /// </summary>
        public string[] getDataStrings()
        {

            return new String[]{
                threshold.ToString("G"),
                duration.ToString("G"),
                transmitted.ToString("G"),
                received.ToString("G"),
                errors.ToString("G")
                
            };

        }

        /// <summary>
        /// Returns 0 only for Pass; the default Started and every other result give 1.
        /// </summary>
        public UInt16 getTestResult()
        {
            if (result == S_Convert.resultType.Pass)
                return 0;
            else
                return 1;

        }

        /// <summary>
        /// iType comes from the caller, not from the Type attribute read below, and only iType
        /// decides whether the standard is read. Any numeric attribute that is not a valid long
        /// throws, and the catch returns -1 with earlier fields kept.
        /// </summary>
        public int parse(XPathNodeIterator iter, int iType)
        {
            try
            {
                if (iter.Current.SelectSingleNode("@Result") != null)
                    result = S_Convert.convertResultType(iter.Current.SelectSingleNode("@Result").Value);

                if (iter.Current.SelectSingleNode("@Code") != null)
                    errCode = iter.Current.SelectSingleNode("@Code").ValueAsInt;

                if (iter.Current.SelectSingleNode("@Type") != null)
                    type = S_Convert.convertPerformanceType(iter.Current.SelectSingleNode("@Type").Value);

                if (iter.Current.SelectSingleNode("@Threshold") != null)
                    threshold = (UInt64)(iter.Current.SelectSingleNode("@Threshold").ValueAsLong);

                if (iter.Current.SelectSingleNode("@Duration") != null)
                    duration = (UInt64)iter.Current.SelectSingleNode("@Duration").ValueAsLong;

                if (iter.Current.SelectSingleNode("@Transmit") != null)
                    transmitted = (UInt64)iter.Current.SelectSingleNode("@Transmit").ValueAsLong;

                if (iter.Current.SelectSingleNode("@Receive") != null)
                    received = (UInt64)iter.Current.SelectSingleNode("@Receive").ValueAsLong;

                if (iter.Current.SelectSingleNode("@Error") != null)
                    errors = (UInt64)iter.Current.SelectSingleNode("@Error").ValueAsLong;

                // 4 is the cable code that convertPerformanceType returns for CablePerformance.
                if (iType == 4 && iter.Current.SelectSingleNode("@Standard") != null)
                    CableStandard = (iter.Current.SelectSingleNode("@Standard").Value);

            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Layout: column 1 TestID, 2 result, 3 errCode, 4 type, 5 to 9 the counters; column 0 is
        /// not written. The counters are stored as Int64, the reverse of ParseTestData's
        /// (UInt64)(Int64) casts, so a value parsed from a non-negative long comes back unchanged.
        /// </summary>
        public void FillRowData(ref DataRow row, int TestID)
        {
            int i = 1;

            row[i++] = TestID;
            row[i++] = (byte)(result);
            row[i++] = (int)(errCode);
            row[i++] = (byte)(type);
            row[i++] = (Int64)threshold;
            row[i++] = (Int64)duration;
            row[i++] = (Int64)transmitted;
            row[i++] = (Int64)received;
            row[i++] = (Int64)errors;
        }

        /// <summary>
        /// Starts at column 2, skipping the TestID that FillRowData put in column 1. There is no
        /// try/catch, so a missing column or a stored value of another type throws to the caller.
        /// </summary>
        public void ParseTestData(DataRow row)
        {
            {
                int i = 2;
                result = (S_Convert.resultType)((byte)row[i++]);
                errCode =(int)row[i++];
                type = (int)row[i++];
                threshold = (UInt64)(Int64)row[i++];
                duration = (UInt64)(Int64)row[i++];
                transmitted = (UInt64)(Int64)row[i++];
                received = (UInt64)(Int64)row[i++];
                errors = (UInt64)(Int64)row[i++];
            }

        }
    } // end of class
} // end of namespace

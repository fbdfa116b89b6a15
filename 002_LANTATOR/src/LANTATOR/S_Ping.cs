/*
 * Holds the results of one ping test. parse fills it from an XML result element, ParseTestData
 * fills it from a stored DataRow, and FillRowData writes it back to a DataRow. Both row methods
 * share one layout: column 0 is left untouched, column 1 holds the test ID, and the test fields
 * start at column 2 in a fixed order, so a change to one method's order must be matched in the
 * other. getDataStrings gives the same fields as text for display, and getTestResult reduces the
 * outcome to a pass flag.
 */
using System;
using System.Xml.XPath;
using System.Data;

namespace LANTATOR
{
    public class S_Ping
    {
        /// <summary>
        /// The field defaults (zero counts and single-space strings) remain whenever parse finds no
        /// matching attribute or child.
        /// </summary>
        private S_Convert.resultType result;
        private int errCode;
        private String address = " ";
        private uint interval;
        private uint size;
        private uint count;
        private uint transmitted;
        private uint received;
        private uint errors;
        private uint threshold;
        private String target = " ";
        private String roundtrip = " ";

        public uint Size 
        { 
            get { return size; } 
        }
        public uint Received 
        { 
            get { return received; } 
        }
        public uint Errors 
        {
            get { return errors; } 
        }

        public S_Ping()
        {
        }

        public String[] getDataStrings()
        {
            // Ten display strings; unlike the row layout, threshold comes after errors here,
            // between the counts and the target.
            return new String[10] { address,
                                    interval.ToString("G"),
                                    size.ToString("G"),
                                    count.ToString("G"),
                                    transmitted.ToString("G"),
                                    received.ToString("G"),
                                    errors.ToString("G"),
                                    threshold.ToString("G"),
                                    target,
                                    roundtrip 
                                    };
        }

        /// <summary>
        /// Returns 0 only for Pass and 1 for any other result.
        /// </summary>
        public ushort getTestResult()
        {
            if (result == S_Convert.resultType.Pass)
                return 0;
            else
                return 1;
        }

        public int parse(XPathNodeIterator iter)
        {
            try
            {
                // Each attribute is optional and is read from the current node. ValueAsInt throws
                // on non-numeric text, and the catch turns that into a -1 return with the fields
                // read before it already updated.
                if (iter.Current.SelectSingleNode("@Result") != null)
                    result = S_Convert.convertResultType(iter.Current.SelectSingleNode("@Result").Value);
                if (iter.Current.SelectSingleNode("@Code") != null)
                    errCode = iter.Current.SelectSingleNode("@Code").ValueAsInt;
                if (iter.Current.SelectSingleNode("@Address") != null)
                    address = iter.Current.SelectSingleNode("@Address").Value;
                if (iter.Current.SelectSingleNode("@Interval") != null)
                    interval = (uint)iter.Current.SelectSingleNode("@Interval").ValueAsInt;
                if (iter.Current.SelectSingleNode("@Size") != null)
                    size = (uint)iter.Current.SelectSingleNode("@Size").ValueAsInt;
                if (iter.Current.SelectSingleNode("@Count") != null)
                    count = (uint)iter.Current.SelectSingleNode("@Count").ValueAsInt;
                if (iter.Current.SelectSingleNode("@Threshold") != null)
                    threshold = (uint)iter.Current.SelectSingleNode("@Threshold").ValueAsInt;
                if (iter.Current.SelectSingleNode("@Transmitted") != null)
                    transmitted = (uint)iter.Current.SelectSingleNode("@Transmitted").ValueAsInt;
                if (iter.Current.SelectSingleNode("@Received") != null)
                    received = (uint)iter.Current.SelectSingleNode("@Received").ValueAsInt;
                if (iter.Current.SelectSingleNode("@Errors") != null)
                    errors = (uint)iter.Current.SelectSingleNode("@Errors").ValueAsInt;
                // The navigator moves into the children: Target is taken only if it is the first
                // child, and RoundTrip is then searched for as a later sibling with an empty
                // namespace.
                if (iter.Current.MoveToFirstChild())
                    if (iter.Current.Matches("Target"))
                        target = iter.Current.Value;
                if (iter.Current.MoveToNext("RoundTrip", ""))
                    if (iter.Current.Matches("RoundTrip"))
                        roundtrip = iter.Current.Value;
            }
            catch
            {
                return -1;
            }
            return 0;
        }
        public void FillRowData(ref DataRow row, int TestID)
        {
            // Post-increment writes TestID to column 1 and result to column 2, the index where
            // ParseTestData begins reading.
            int a = 1;
            row[a++] = TestID;
            row[a++] = (byte)result;
            row[a++] = errCode;
            row[a++] = address;
            row[a++] = (int)interval;
            row[a++] = (int)size;
            row[a++] = (int)count;
            row[a++] = (int)threshold;
            row[a++] = (int)transmitted;
            row[a++] = (int)received;
            row[a++] = (short)errors;
            row[a++] = target;
            row[a++] = roundtrip;
        }
        public void ParseTestData(System.Data.DataRow row)
        {
            try
            {
                // Reading starts at column 2 to skip the test ID. Any cast failure, such as a
                // DBNull in a cell, ends the method silently and keeps the fields read so far.
                int a = 2;
                result = (S_Convert.resultType)(byte)row[a++];
                errCode = (Int32)row[a++];
                address = (String)row[a++];
                // Unboxing must name the exact stored type, so each value is first unboxed as
                // Int32 and then converted to uint.
                interval = (UInt32)(Int32)row[a++];
                size = (UInt32)(Int32)row[a++];
                count = (UInt32)(Int32)row[a++];
                threshold = (UInt32)(Int32)row[a++];
                transmitted = (UInt32)(Int32)row[a++];
                received = (UInt32)(Int32)row[a++];
                errors = (UInt32)(Int32)row[a++];
                target = (String)row[a++];
                roundtrip = (String)row[a++];
            }
            catch { }
        }
    }
}

/*
 * Holds one IP configuration test result and moves it between three forms. parse reads an XML
 * element, FillRowData writes a DataRow that ParseTestData reads back, and getDataStrings gives
 * strings for display. A string field whose attribute the XML lacks keeps its single-space
 * default, and the enums keep theirs. On an error, parse returns -1 while ParseTestData returns
 * nothing; both keep the fields set before the error.
 */
using System;
using System.Xml.XPath;
using System.Data;

namespace LANTATOR
{
    public class S_Dhcp
    {
        /// <summary>
        /// Starts as Started, not Pass, so an object that was never parsed reports failure from
        /// getTestResult.
        /// </summary>
        private S_Convert.resultType result;
        private int errCode;
        private S_Convert.IpConfigType type;
        /// <summary>
        /// A single space makes a missing value show as blank without being an empty string.
        /// </summary>
        private string IPaddress = " ";
        private string routerIP = " ";
        private string dhcpServerIP = " ";
        private string subnetMask = " ";
        private string domain = " ";

        public string IP_Address { get { return IPaddress; } }
        public string RouterIP { get { return routerIP; } }
        public string DHCPServerIP { get { return dhcpServerIP; } }
        public string SubnetMask { get { return subnetMask; } }
        public string Domain { get { return domain; } }

        public S_Dhcp()
        {
        }

        /// <summary>
        /// The order is fixed: config type text, address, router, server, subnet, domain. The
        /// result and errCode are not included.
        /// </summary>
        public string[] getDataStrings()
        {
            return new String[]{
                S_Convert.getIPConfigTypeString(type),
                IPaddress,
                routerIP,
                dhcpServerIP,
                subnetMask,
                domain
            };
        }

        /// <summary>
        /// Returns 0 only for Pass; Started, Waiting, Fail, Invalid and Cancel all give 1.
        /// </summary>
        public UInt16 getTestResult()
        {
            if (result == S_Convert.resultType.Pass)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Each attribute is optional and overwrites its field only when present. ValueAsInt throws
        /// on non-numeric Code text, and the catch then returns -1 with Result already taken and
        /// the later fields untouched.
        /// </summary>
        public int parse(XPathNodeIterator iter)
        {
            try
            {
                if (iter.Current.SelectSingleNode("@Result") != null)
                    result = S_Convert.convertResultType(iter.Current.SelectSingleNode("@Result").Value);
                if (iter.Current.SelectSingleNode("@Code") != null)
                    errCode = iter.Current.SelectSingleNode("@Code").ValueAsInt;
                if (iter.Current.SelectSingleNode("@Type") != null)
                    type = S_Convert.convertIPConfigType(iter.Current.SelectSingleNode("@Type").Value);
                if (iter.Current.SelectSingleNode("@Address") != null)
                    IPaddress = iter.Current.SelectSingleNode("@Address").Value;
                if (iter.Current.SelectSingleNode("@Router") != null)
                    routerIP = iter.Current.SelectSingleNode("@Router").Value;
                if (iter.Current.SelectSingleNode("@Server") != null)
                    dhcpServerIP = iter.Current.SelectSingleNode("@Server").Value;
                if (iter.Current.SelectSingleNode("@Subnet") != null)
                    subnetMask = iter.Current.SelectSingleNode("@Subnet").Value;
                // This moves iter.Current onto its first child and does not move it back. Domain
                // is read only when that very first child is named Domain, so a Domain after
                // another child is not picked up.
                if (iter.Current.MoveToFirstChild())
                    if (iter.Current.Matches("Domain"))
                        domain = iter.Current.Value;
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Column 0 is not written. Columns 1 to 9 hold TestID, then result, errCode and type as
        /// bytes, then the five strings in field order.
        /// </summary>
        public void FillRowData(ref DataRow row, int TestID)
        {
            int i = 1;

            row[i++] = TestID;
            row[i++] = (byte)result;
            row[i++] = (byte)errCode;
            row[i++] = (byte)type;
            row[i++] = IPaddress;
            row[i++] = routerIP;
            row[i++] = dhcpServerIP;
            row[i++] = subnetMask;
            row[i++] = domain;
        }

        /// <summary>
        /// Reads the columns FillRowData writes, starting at 1; the TestID read into testID is not
        /// kept. The empty catch swallows any cast error, so fields before the failing column are
        /// updated and the rest stay as they were.
        /// </summary>
        public void ParseTestData(DataRow row)
        {
           try 
	        {	        
		        int i = 1;

                string testID = row[i++].ToString();

                result = (S_Convert.resultType)((byte)row[i++]);
                errCode = (int)row[i++];
                type = (S_Convert.IpConfigType)((byte)row[i++]);
                IPaddress = (string)row[i++];
                routerIP = (string)row[i++];
                dhcpServerIP = (string)row[i++];
                subnetMask = (string)row[i++];
                domain = (string)row[i++];
	        }
            catch	        
            {	        
		
	        }
      
        }
    
    } // End of class
} // End of namespace

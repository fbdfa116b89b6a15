/*
 * Holds one link test result: pass/fail, an error code, link status, rate, duplex and MDI
 * crossover setting. parse fills it from the attributes of the current XML node, and ParseTestData
 * restores it from a DataRow. FillRowData writes it in the column order ParseTestData reads.
 * getDataStrings turns the enums into display text through S_Convert.
 */
using System;
using System.Xml;
using System.Data;


namespace LANTATOR
{
    public class S_Link
    {
        private S_Convert.resultType        result;
        private int                         errCode;
        private S_Convert.linkStatusType    status;
        private S_Convert.rateType          rate;
        private S_Convert.duplexType        duplex;
        private S_Convert.MDICrossoverType  mdi;

        public S_Convert.rateType Rate
        { get { return rate; } }
        public S_Convert.duplexType Duplex
        { get { return duplex; } }
        public S_Convert.MDICrossoverType MDI
        { get { return mdi; } }

        #region Public Functions
        public S_Link() { }

        /// <summary>
        /// Four strings in fixed order: status, rate, duplex, MDI; the result and error code are
        /// not included.
        /// </summary>
        public string[] getDataStrings()
        {
            return new string[]
            {
                S_Convert.getLinkStatusTypeString(status)
                ,S_Convert.getRateTypeString(rate)
                ,S_Convert.getDuplexTypeString(duplex)
                ,S_Convert.getMDITypeString(mdi)
            };
        }

        public UInt16 getTestResult()
        {
            if (result == S_Convert.resultType.Pass)
                return (UInt16)0x00;
            else
                return (UInt16)0x01;
        }

        public int parse(System.Xml.XPath.XPathNodeIterator iter)
        {
            try
            {
                System.Xml.XPath.XPathNavigator nd;
                if ((nd = iter.Current.SelectSingleNode("@Result")) != null)
                    result = S_Convert.convertResultType(nd.Value);
                if ((nd = iter.Current.SelectSingleNode("@Code")) != null)
                    errCode = nd.ValueAsInt;
                if ((nd = iter.Current.SelectSingleNode("@Status")) != null)
                    status = S_Convert.convertLinkStatusType(nd.Value);
                if ((nd = iter.Current.SelectSingleNode("@Rate")) != null)
                    rate = S_Convert.convertRateType(nd.Value);
                if ((nd = iter.Current.SelectSingleNode("@Duplex")) != null)
                    duplex = S_Convert.convertDuplexType(nd.Value);
                if ((nd = iter.Current.SelectSingleNode("@MDI")) != null)
                    mdi = S_Convert.convertMDIType(nd.Value);
            }
            catch { return -1; }

            return 0;
        }
        #endregion

        /// <summary>
        /// Writes the test ID at column 1, then six byte columns. The error code is narrowed to a
        /// byte in the default unchecked context, so 300 becomes 44.
        /// </summary>
        public void FillRowData(ref DataRow row, int TestID)
        {
            int idx = 1;
            row[idx++] = TestID;
            row[idx++] = (byte)result;
            row[idx++] = (byte)errCode;
            row[idx++] = (byte)status;
            row[idx++] = (byte)rate;
            row[idx++] = (byte)duplex;
            row[idx++] = (byte)mdi;
        }

        public void ParseTestData(DataRow row)
        {
            // Skips column 0 and the test ID at column 1. Enum columns are unboxed as byte and the
            // error code as int, so each column must hold exactly that type.
            int idx = 2;
            result      = (S_Convert.resultType)        ((byte)row[idx++]);
            errCode     = (int)                         row[idx++];
            status      = (S_Convert.linkStatusType)    ((byte)row[idx++]);
            rate        = (S_Convert.rateType)          ((byte)row[idx++]);
            duplex      = (S_Convert.duplexType)        ((byte)row[idx++]);
            mdi         = (S_Convert.MDICrossoverType)  ((byte)row[idx++]);
        }
    }
}

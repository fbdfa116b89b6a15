/*
 * Reads SignalTEK XML report files through XPath. GetXMLDocument loads a file into an
 * XPathDocument, GetXMLNavigator wraps it for queries, and the other methods query fixed paths
 * under /Report. Those queries cover the Company node for validation, the Tested attribute for the
 * test count, the Cable test nodes and the address data copied onto a TEST_DATA. Loading and
 * navigator creation return null on failure rather than throwing.
 */
using System.Linq;
using System.IO;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace LANTATOR
{
    public class SignalTEKFileReader
    {
        /// <summary>
        /// A file counts as SignalTEK when at least one Company node exists at that path; any error
        /// also gives false.
        /// </summary>
        public static bool IsValidSignalTEKFile(XPathNavigator Navigator)        
        {
            try
            {
                XPathNodeIterator iter = Navigator.Select("/Report/Header/Job/Company");

                if (iter.MoveNext())
                {
                    return true;
                }
                
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the Tested attribute of the first Cables node, and gives 0 when that node is
        /// absent. An unreadable file leaves Navigator null, and a missing attribute leaves no
        /// node, so both throw to the caller.
        /// </summary>
        public static int GetSignalTEKTestCount(string Path)
        {
            int TotalTestCount = 0;
            XPathNavigator Navigator = GetXMLNavigator(GetXMLDocument(Path));
            XPathNodeIterator iter = Navigator.Select("/Report/Header/Job/Cables");

            if (iter.MoveNext())
                TotalTestCount = iter.Current.SelectSingleNode("@Tested").ValueAsInt;

            Navigator = null;

            return TotalTestCount;
        }

        /// <summary>
        /// A null document makes CreateNavigator throw, which is caught and gives null.
        /// </summary>
        public static XPathNavigator GetXMLNavigator(XPathDocument doc)
        {
            try
            {
                return doc.CreateNavigator();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Yields one node per Cable element under each Test element.
        /// </summary>
        public static XPathNodeIterator GetSignalTEKTestNodeIterator(XPathNavigator Navigator)
        {            
            return Navigator.Select("/Report/Test/Cable");
        }

        /// <summary>
        /// Returns a new S_Address after its parse method has read from the navigator.
        /// </summary>
        public static S_Address GetSignalTEKAddress(XPathNavigator Navigator)
        {
            S_Address Address = new S_Address();
            Address.parse(Navigator);
            return Address;
        }

        public static XPathDocument GetXMLDocument(string Path)
        {
            try
            {
                Stream xmlStream = null;
                // The file is opened for reading only and shared with other readers and writers.
                // A file that cannot be opened ends in the catch and gives null.
                using (FileStream fs = File.Open(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    xmlStream = fs;
                    if (fs != null)
                    {
                        XmlReaderSettings Settings = new XmlReaderSettings();
                        // DTDs are skipped and no external resources are fetched while reading.
                        Settings.DtdProcessing = DtdProcessing.Ignore;
                        Settings.XmlResolver = null;
                        using (XmlReader Reader = XmlReader.Create(xmlStream, Settings))
                        {
                            // XPathDocument reads all content into memory, so it stays usable
                            // after the reader and stream are closed.
                            return new XPathDocument(Reader);
                        }
                    }
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        
        /// <summary>
        /// Sets TypeName to "ST" and copies the company, contractor and operator names from the
        /// address before returning TestData.
        /// </summary>
        public static TEST_DATA ApplyAddressDataToTest(TEST_DATA TestData, S_Address Address)
        {
            TestData.TypeName = "ST";
            TestData.CompanyName = Address.Company;
            TestData.ContractorName = Address.Contractor;
            TestData.OperatorName = Address.Operator;
            return TestData;
        }


    }

    
}

/*
 * Loads an XML file once, at construction, and then looks up the text of property elements by
 * their name attribute.
 */
using System;
using System.Drawing.Imaging;
using System.Linq;
using DevExpress.Utils;
using System.Xml;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using System.IO;

namespace LANTATOR
{
    class XMLHelper
    {
        string _xmlfilepath;
        XDocument _xdocument = new XDocument();
        public XMLHelper(string XMLFilePath)
        {
            _xmlfilepath = XMLFilePath;
            // DTD content is ignored and no resolver is set, so references to external resources
            // are not fetched. An unreadable or badly formed file throws from the constructor.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(_xmlfilepath, settings))
                _xdocument = XDocument.Load(reader);
        }

        public string ReadXMLSingleNode(string NodeName)
        {
            string strValue;
            try
            {
                // Takes the first property element anywhere in the document whose name attribute
                // equals NodeName. When there is no match, or a property has no name attribute,
                // the exception raised is caught and an empty string is returned.
                strValue = _xdocument
                .Descendants("property").Where(p => p.Attribute("name").Value == NodeName)
                .FirstOrDefault().Value;

                return strValue.ToString();

            }
            catch
            {
                return "";
            }
        }
    }
}

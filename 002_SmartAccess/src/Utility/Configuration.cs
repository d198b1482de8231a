using System;
using System.Collections.Specialized;
using System.Xml;

namespace Utility
{
    public static class Configuration
    {
        /// <summary>
        /// Reads the child elements of the first element named SectionName (any letter case) in
        /// the XML file into name/value pairs: element name to inner text.
        /// </summary>
        public static NameValueCollection CreateNameValueCollection(string FilePath, string SectionName)
        {
            NameValueCollection values = new NameValueCollection();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(FilePath);
            foreach (XmlNode node in doc.SelectNodes("//*"))
            {
                if (string.Equals(node.Name, SectionName, StringComparison.OrdinalIgnoreCase))
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.NodeType == XmlNodeType.Element)
                            values[child.Name] = child.InnerText;
                    }
                    break;
                }
            }
            return values;
        }
    }
}

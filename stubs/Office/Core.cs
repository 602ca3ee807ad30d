// Stand-in for the part of Office's shared library (Microsoft.Office.Core) that QualeNex calls,
// with Office's names: a document's custom XML parts, searched by XPath, the task pane's dock
// position and the ribbon's control size. Not Office: no COM, no XML schema or namespace support.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Microsoft.Office.Core
{
    public enum MsoCTPDockPosition
    {
        msoCTPDockPositionRight = 2
    }

    public enum RibbonControlSize
    {
        RibbonControlSizeLarge = 1
    }

    public class CustomXMLParts : IEnumerable<CustomXMLPart>
    {
        private readonly List<CustomXMLPart> m_parts = new List<CustomXMLPart>();

        /// <summary>
        /// Adds a part holding the XML, under a new "{GUID}" Id.
        /// </summary>
        public CustomXMLPart Add(string XML)
        {
            return add("{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}", XML);
        }

        public CustomXMLPart SelectByID(string Id)
        {
            return m_parts.FirstOrDefault(l_part => l_part.Id == Id);
        }

        internal CustomXMLPart add(string p_id, string p_xml)
        {
            CustomXMLPart l_part = new CustomXMLPart(this, p_id, p_xml);
            m_parts.Add(l_part);
            return l_part;
        }

        internal void remove(CustomXMLPart p_part) => m_parts.Remove(p_part);
        public IEnumerator<CustomXMLPart> GetEnumerator() => m_parts.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CustomXMLPart
    {
        private readonly CustomXMLParts m_parts;
        private readonly XmlDocument m_xml = new XmlDocument();

        internal CustomXMLPart(CustomXMLParts p_parts, string p_id, string p_xml)
        {
            m_parts = p_parts;
            Id = p_id;
            m_xml.LoadXml(p_xml);
        }

        public string Id { get; }
        public string XML => m_xml.OuterXml;

        public CustomXMLNode SelectSingleNode(string XPath)
        {
            XmlNode l_node = m_xml.SelectSingleNode(XPath);
            return l_node == null ? null : new CustomXMLNode(l_node);
        }

        public void Delete() => m_parts.remove(this);
    }

    public class CustomXMLNode
    {
        private readonly XmlNode m_node;

        internal CustomXMLNode(XmlNode p_node)
        {
            m_node = p_node;
        }

        /// <summary>
        /// The node's text; setting it writes into the part's XML.
        /// </summary>
        public string Text
        {
            get { return m_node.InnerText; }
            set { m_node.InnerText = value; }
        }
    }
}

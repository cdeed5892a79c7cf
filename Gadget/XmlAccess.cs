/*
 * Loads an XML file once into an XmlDocument at construction. Every later read and update works on
 * that in-memory copy, and nothing reaches disk until SaveXml overwrites the file with it. Two
 * instances over one path therefore don't see each other's changes, and whichever saves last wins.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace DesktopCalendar
{
    /// <summary>
    /// 配置文件读写：按XPath读取、修改节点和属性，SaveXml写回原文件
    /// </summary>
    public class XmlAccess
    {
        private string path;
        private XmlDocument doc = new XmlDocument();

        /// <summary>
        /// Throws from the constructor when the file is missing or is not well-formed XML.
        /// </summary>
        public XmlAccess(string path)
        {
            this.path = path;
            // Read through a stream, so the path is a file name and never a URL.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                doc.Load(fs);
            }
        }

        /// <summary>
        /// 返回节点下每个子元素的名称和内容
        /// </summary>
        public Dictionary<string, string> Visit(string xpath)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Throws NullReferenceException when xpath matches nothing. Text and comment children
            // are skipped, and when an element name repeats, the last one's text is kept.
            foreach (XmlNode node in doc.SelectSingleNode(xpath).ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    dic[node.Name] = node.InnerText;
                }
            }
            return dic;
        }

        public string GetNode(string xpath)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            return node == null ? null : node.InnerText;
        }

        public string GetAttribute(string xpath, string name)
        {
            XmlElement node = (XmlElement)doc.SelectSingleNode(xpath);
            // An existing element without the attribute gives an empty string, not null; null
            // means the element itself is missing. A match that is not an element fails the cast.
            return node == null ? null : node.GetAttribute(name);
        }

        public void UpdateNode(string xpath, string text)
        {
            // Only an existing node is changed, and a missing one throws NullReferenceException.
            // Setting InnerText replaces all of the node's children with one text node.
            doc.SelectSingleNode(xpath).InnerText = text;
        }

        /// <summary>
        /// 每个键是节点下的一个子元素
        /// </summary>
        public void UpdateNode(string xpath, Dictionary<string, string> dic)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            foreach (KeyValuePair<string, string> kv in dic)
            {
                // Each key is an XPath relative to node, such as "LX". A key with no matching
                // child throws instead of creating one.
                node.SelectSingleNode(kv.Key).InnerText = kv.Value;
            }
        }

        public void UpdateAttribute(string xpath, string name, string value)
        {
            ((XmlElement)doc.SelectSingleNode(xpath)).SetAttribute(name, value);
        }

        public void SaveXml()
        {
            // FileMode.Create truncates the old file before the document is written.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                doc.Save(fs);
            }
        }
    }
}

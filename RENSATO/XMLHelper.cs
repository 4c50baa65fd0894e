using System.Collections.Generic;
using System.Xml;

namespace RENSATO
{
    /// <summary>
    /// Small helpers for reading the diagnosis configuration.
    /// </summary>
    public static class XMLHelper
    {
        /// <summary>
        /// Returns the first child element of the node with the given name, or null.
        /// </summary>
        public static XmlNode GetSpecificNode(XmlNode node, string name)
        {
            if (node == null)
                return null;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == name)
                    return child;
            }
            return null;
        }

        /// <summary>
        /// Returns the trimmed text of the node, or an empty string for no node.
        /// </summary>
        public static string GetNodeValue(XmlNode node)
        {
            return node == null ? string.Empty : node.InnerText.Trim();
        }

        /// <summary>
        /// Returns the nodes of the list with the given name, in document order.
        /// </summary>
        public static XmlNode[] GetChildNodes(XmlNodeList nodes, string name)
        {
            List<XmlNode> lstNodes = new List<XmlNode>();
            foreach (XmlNode node in nodes)
            {
                if (node.Name == name)
                    lstNodes.Add(node);
            }
            return lstNodes.ToArray();
        }
    }
}

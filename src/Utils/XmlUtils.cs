using System.Xml;

namespace ValneTec.Utils
{
    /// <summary>
    /// The custom-code library (customcodes.xml) as an XML DOM: a CustomCode root holding Folder
    /// and Code elements, folders nested at will. Each Folder and Code has a "menu" attribute (its
    /// caption, always the first attribute) and an "id" unique in the document; a top-level folder
    /// imported from the files beside a library is marked with root="true". A Code's text is the
    /// snippet.
    /// </summary>
    public static class XmlUtils
    {
        public static readonly string CustomCode = "CustomCode";
        public static readonly string Folder = "Folder";
        public static readonly string Code = "Code";
        public static readonly string Menu = "menu";
        public static readonly string Id = "id";
        public static readonly string Root = "root";

        /// <summary>
        /// Appends a Folder or Code element with this caption and the next free id to parent and
        /// returns it.
        /// </summary>
        public static XmlNode AddNodeElement(XmlNode parent, string elementName, string menu, bool bRoot = false)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement element = doc.CreateElement(elementName);
            element.SetAttribute(Menu, menu);
            element.SetAttribute(Id, (GetMaxId(doc.DocumentElement) + 1).ToString());
            if (bRoot) element.SetAttribute(Root, "true");
            parent.AppendChild(element);
            return element;
        }

        /// <summary>
        /// Sets the attribute, adding it when missing; an existing attribute keeps its place.
        /// </summary>
        public static void AddNodeAttr(XmlNode node, string attrName, string value)
        {
            ((XmlElement)node).SetAttribute(attrName, value);
        }

        /// <summary>
        /// Returns the node's attribute. When it is missing: null, or, when a default is given, a
        /// new attribute holding the default that is not added to the node.
        /// </summary>
        public static XmlAttribute GetNodeAttr(XmlNode node, string attrName, string defaultValue = null)
        {
            XmlAttribute attr = node.Attributes == null ? null : node.Attributes[attrName];
            if (attr == null && defaultValue != null)
            {
                attr = node.OwnerDocument.CreateAttribute(attrName);
                attr.Value = defaultValue;
            }
            return attr;
        }

        /// <summary>
        /// Finds the element with this id in node or below it. An empty id stands for node itself
        /// (the library root, which has no id); an id not found gives null.
        /// </summary>
        public static XmlNode GetNodeById(XmlNode node, string id)
        {
            if (node == null) return null;
            if (string.IsNullOrEmpty(id)) return node;
            XmlAttribute attr = GetNodeAttr(node, Id);
            if (attr != null && attr.Value == id) return node;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element) continue;
                XmlNode found = GetNodeById(child, id);
                if (found != null) return found;
            }
            return null;
        }

        public static void DeleteNode(XmlNode node)
        {
            node.ParentNode.RemoveChild(node);
        }

        /// <summary>
        /// Codes directly in node, not counting those in its folders.
        /// </summary>
        public static int GetCountOfCodes(XmlNode node)
        {
            return CountChildren(node, Code);
        }

        /// <summary>
        /// Folders directly in node, not counting those nested deeper.
        /// </summary>
        public static int GetCountOfFolders(XmlNode node)
        {
            return CountChildren(node, Folder);
        }

        /// <summary>
        /// True when node directly holds a Code (isCode) or a Folder with this caption.
        /// </summary>
        public static bool IsExist(XmlNode node, string menu, bool isCode)
        {
            string name = isCode ? Code : Folder;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name != name) continue;
                XmlAttribute attr = GetNodeAttr(child, Menu);
                if (attr != null && attr.Value == menu) return true;
            }
            return false;
        }

        /// <summary>
        /// True when the document is a custom-code library, i.e. its root is CustomCode.
        /// </summary>
        public static bool IsCustomCodeXml(XmlDocument doc)
        {
            return doc.DocumentElement != null && doc.DocumentElement.Name == CustomCode;
        }

        /// <summary>
        /// Numbers every Folder and Code 1, 2, 3 … in document order, so ids are unique again
        /// after a library was loaded or merged.
        /// </summary>
        public static XmlDocument RearrangeIDs(XmlDocument doc)
        {
            int id = 0;
            foreach (XmlNode node in doc.DocumentElement.SelectNodes("//" + Folder + " | //" + Code))
            {
                ((XmlElement)node).SetAttribute(Id, (++id).ToString());
            }
            return doc;
        }

        private static int CountChildren(XmlNode node, string name)
        {
            int count = 0;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == name) count++;
            }
            return count;
        }

        private static int GetMaxId(XmlNode node)
        {
            int max = 0;
            if (node == null) return max;
            XmlAttribute attr = GetNodeAttr(node, Id);
            int id;
            if (attr != null && int.TryParse(attr.Value, out id) && id > max) max = id;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element) continue;
                int childMax = GetMaxId(child);
                if (childMax > max) max = childMax;
            }
            return max;
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ValneTec.Utils
{
    /// <summary>
    /// Reads the code library that ships beside the add-in (CodeList.xml). It holds a tree of
    /// Folder elements, each with a Name, and File elements with a Name, the snippet in Code and
    /// an optional FaceId. A path such as "en-US\Generic\Arrays" names the folders from the top,
    /// one per segment; a file path ends with the file's Name.
    /// </summary>
    public class CustomCodeXmlManager
    {
        private XElement root = null;

        public CustomCodeXmlManager()
        {
            Uri uri = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            string path = Path.Combine(Path.GetDirectoryName(uri.LocalPath), Connect.CodeDirectoryName + ".xml");

            // Without the file every folder is missing, so the library buttons get no tag.
            if (File.Exists(path))
                root = XElement.Load(path);
            else
                LogFile.WriteLineEx("Code library not found: " + path);
        }

        /// <summary>
        /// Both separators are accepted, because paths are built with Path.Combine and extended
        /// with a backslash by the menu code.
        /// </summary>
        private static string[] SplitPath(string path)
        {
            return path.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static XElement GetChild(XElement parent, string elementName, string name)
        {
            return parent.Elements(elementName).FirstOrDefault(e => (string)e.Attribute("Name") == name);
        }

        public bool DirectoryExistsInXml(string path)
        {
            return GetNodeFolderFromPath(path) != null;
        }

        /// <summary>
        /// Returns the Folder element the path names, or null when any folder on the way is
        /// missing.
        /// </summary>
        public XElement GetNodeFolderFromPath(string folderPath)
        {
            if (root == null || folderPath == null) return null;

            XElement node = root;
            foreach (string name in SplitPath(folderPath))
            {
                node = GetChild(node, "Folder", name);
                if (node == null) return null;
            }
            return node;
        }

        /// <summary>
        /// Returns the File element the path names (its folders, then the file's Name), or null.
        /// </summary>
        public XElement GetNodeFileFromPath(string filePath)
        {
            if (root == null || filePath == null) return null;

            string[] names = SplitPath(filePath);
            if (names.Length == 0) return null;

            XElement folder = GetNodeFolderFromPath(string.Join("\\", names, 0, names.Length - 1));
            if (folder == null) return null;
            return GetChild(folder, "File", names[names.Length - 1]);
        }
    }
}

/*
 * Keeps the user's custom-code tree in an XML document saved as customcodes.xml, inside a folder
 * read from the registry through RegEdit. When no folder is recorded, it falls back to a writable
 * folder from StringUtils and stores that choice. Construction loads the file, or builds a default
 * tree with a "Custom Code" folder holding an "Example" code entry and writes it out. Save
 * resolves the folder again on each call and, for a network folder, also writes a local copy. Load
 * and save errors are shown in message boxes instead of being thrown.
 */
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace ValneTec.Utils
{
    public class CustomCodeLimitation
    {
        /// <summary>
        /// Static and mutable, so these caps are shared by every caller, and nothing in this class
        /// checks them.
        /// </summary>
        public static int MaxCountOfCustomCode = 20;
        public static int MaxCountOfCustomFolder = 30;

        public CustomCodeLimitation() { }
    }

    public class CustomCodeXML
    {
        /// <summary>
        /// Valid only until Clear is called, because Clear sets the document to null.
        /// </summary>
        public XmlElement Root
        {
            get
            {
                return xmlDoc.DocumentElement;
            }
        }

        private XmlDocument xmlDoc = null;
        private string path = null;

        public CustomCodeXML()
        {
            // Get the Custom Code file from the saved location
            string ccDir = RegEdit.GetCustomCodeFolder();
            // An empty string means no folder is recorded; the fallback is stored so later Save
            // calls resolve to the same folder.
            if (ccDir == "")
            {
                ccDir = StringUtils.GetCustomCodeWritableFolder();
                RegEdit.SetCustomCodeFolder(ccDir);
            }

            if (!Directory.Exists(ccDir))
                Directory.CreateDirectory(ccDir);

            path = Path.Combine(ccDir, "customcodes.xml");
                
            if (xmlDoc == null)
                xmlDoc = new XmlDocument();

            // Load the Custom Code file and get the custom code
            bool fileLoaded = false;
            // A missing file and an unreadable file both end in the default tree; in the
            // unreadable case, the default is then saved over that file at the same path.
            if (File.Exists(path))
            {
                try
                {
                    xmlDoc.Load(path);

                    // The document returned by RearrangeIDs replaces the loaded one.
                    xmlDoc = XmlUtils.RearrangeIDs(xmlDoc);

                    fileLoaded = true;
                }
                catch
                {
                    MessageBox.Show(ValneTec.Properties.Resources.Can_t_load_custom_code_xml_fil, ValneTec.Properties.Resources.Error_loading_custom_code0);
                }
            }

            if (!fileLoaded)
            {
                xmlDoc.LoadXml(Xml_Default);

                // Insert default <Folder name = "Custom Code"/> and <code name = "Example">
                // Add folder "Custom Code" under root node "CustomCode"
                XmlElement root = xmlDoc.DocumentElement;
                XmlNode parentnode = XmlUtils.AddNodeElement(root, XmlUtils.Folder, "Custom Code", false);

                // Add code "Example" under folder "Custom Code"
                XmlNode nodeExample = XmlUtils.AddNodeElement(parentnode, XmlUtils.Code, "Example", false);
                string example = "'To Save your own custom code:\r\n" +
                            "'1. Open Notepad\r\n" +
                            "'2. Copy and paste your code from the Visual Basic Editor into Notepad\r\n" +
                            "'3. Save As 'your_file_name.vba' to the directory:";
                nodeExample.InnerText = example;

                // Uses the private overload, so only this one path is written and no network copy
                // is made here.
                Save(path);
            }
        }

        public void Clear()
        {
            xmlDoc = null;
            path = null;
            Xml_Default = null;
        }

        public void Save()
        {
            string ccDir = RegEdit.GetCustomCodeFolder();
            if (ccDir == "")
            {
                ccDir = StringUtils.GetCustomCodeWritableFolder();
                RegEdit.SetCustomCodeFolder(ccDir);
            }

            // The warning does not stop the save; if the write below then fails, Save(string)
            // reports it again.
            if(!StringUtils.IsDirectoryWritable(ccDir, false))
            {
                MessageBox.Show(ValneTec.Properties.Resources.Can_t_store_to_custom_code_xml, ValneTec.Properties.Resources.Error_saving_custom_code);
            }

            if (!Directory.Exists(ccDir))
                Directory.CreateDirectory(ccDir);

            path = Path.Combine(ccDir, "customcodes.xml");

            Save(path);

            // For a network folder, a second copy goes to the local writable folder, and the path
            // field ends up pointing at that local copy.
            if (StringUtils.IsNetworkPath(ccDir))
            {
                path = Path.Combine(StringUtils.GetCustomCodeWritableFolder(), "customcodes.xml");
                Save(path);
            }
        }

        /// <summary>
        /// The parameter shadows the path field, so the field is not changed here.
        /// </summary>
        private void Save(string path)
        {
            try
            {
                xmlDoc.Save(path);
            }
            catch
            {
                MessageBox.Show(ValneTec.Properties.Resources.Can_t_store_to_custom_code_xml0, ValneTec.Properties.Resources.Error_saving_custom_code0);
            }
        }

        /// <summary>
        /// A static initializer that builds an empty root element whose opening and closing tags
        /// both use XmlUtils.CustomCode.
        /// </summary>
        public static string Xml_Default = string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?><{0}></{1}>", XmlUtils.CustomCode, XmlUtils.CustomCode);
    }
}

using System.IO;
using System.Xml.Serialization;

namespace ValneTec.Utils
{
    /// <summary>
    /// Reads and writes an object as an XML file (the add-in's settings.xml), and tells whether
    /// another writer holds a file.
    /// </summary>
    public static class XmlServices
    {
        /// <summary>
        /// Replaces the file with the serialized object.
        /// </summary>
        public static void Serialize<T>(string path, T obj)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StreamWriter writer = new StreamWriter(path, false))
            {
                serializer.Serialize(writer, obj);
            }
        }

        /// <summary>
        /// Throws when the file is missing or does not hold a T.
        /// </summary>
        public static T DeSerialize<T>(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StreamReader reader = new StreamReader(path))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// True when the file exists but cannot be opened for exclusive writing, e.g. a log file
        /// another instance still writes to.
        /// </summary>
        public static bool IsFileLocked(string path)
        {
            if (!File.Exists(path)) return false;
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                return true;
            }
            return false;
        }
    }
}

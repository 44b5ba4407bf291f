using System.IO;
using System.Xml.Serialization;
using System;

namespace ValneTec.Utils
{
    /// <summary>
    /// Data shape for the XML settings file. Only the instance properties are serialized; the file
    /// location comes from the static Path.
    /// </summary>
    [Serializable]
    public sealed class Setting
    {
        [XmlIgnore]
        private static string path = null;

        /// <summary>
        /// Builds %LocalAppData%\ValneTec\settings.xml on first use and creates the folder if
        /// needed. The result is cached for the rest of the process, so a later deletion of the
        /// folder is not noticed. Not thread-safe on first use, but concurrent callers compute the
        /// same string.
        /// </summary>
        [XmlIgnore]
        public static string Path
        {
            get
            {
                if (path == null)
                {
                    string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),"ValneTec");
                    if (!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);
                    path = System.IO.Path.Combine(folder, "settings.xml");
                }
                return path;
            }
        }

        [XmlElement]
        public string ForsLoopsFolder { get; set; }

        [XmlElement]
        public string CodeFolder { get; set; }

        [XmlElement]
        public string CustomCodeFolder { get; set; }

        [XmlElement]
        public Procedure Procedure { get; set; }
    }

    /// <summary>
    /// The procedure options nested in Setting. Nothing here stops several Err* flags from being
    /// true at once; callers decide which one wins.
    /// </summary>
    [Serializable]
    public sealed class Procedure
    {
        [XmlElement]
        public bool IsHidden { get; set; }

        [XmlElement]
        public bool IsSub { get; set; }

        [XmlElement]
        public string Name { get; set; }

        [XmlElement]
        public string Description { get; set; }

        [XmlElement]
        public bool IsScreenUpdate { get; set; }

        [XmlElement]
        public bool IsAutoCalc { get; set; }

        [XmlElement]
        public bool IsAlerts { get; set; }

        [XmlElement]
        public bool IsEvents { get; set; }

        [XmlElement]
        public bool ErrDefault { get; set; }

        [XmlElement]
        public bool ErrResumeNext { get; set; }

        [XmlElement]
        public bool ErrGoto { get; set; }

        [XmlElement]
        public bool ErrGotoEnd { get; set; }

        [XmlElement]
        public bool IsDisplayMsg { get; set; }

        [XmlElement]
        public string CompleteMsg { get; set; }
    }
}

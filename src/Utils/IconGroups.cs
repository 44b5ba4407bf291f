/*
 * Shapes an XML icon catalog for XmlSerializer: a root holding repeated Folders elements with no
 * wrapper, each with a Name and repeated Icons elements that carry File and FaceId attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ValneTec.Utils
{
    [Serializable]
    public class RootFolders
    {
        [XmlElement]
        public List<Folders> Folders { get; set; }
    }
    [Serializable]
    public class Folders
    {
        [XmlElement]
        public String Name { get; set; }
        [XmlElement]
        public List<Icons> Icons { get; set; }
    }
    [Serializable]
    public class Icons
    {
        [XmlAttribute]
        public String File { get; set; }
        [XmlAttribute]
        public String FaceId { get; set; }
    }
}

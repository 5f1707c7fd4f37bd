/*
 * Maps a Material element's three attributes as strings; an attribute missing from the XML leaves
 * its property null.
 */
using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// 材质信息
    /// </summary>
    public class Material
    {
        [XmlAttribute]
        public string BaseName { get; set; }
        [XmlAttribute]
        public string ColorName { get; set; }
        [XmlAttribute]
        public string MapDir { get; set; }
    }
}

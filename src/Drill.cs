using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// Drill start point; values stay strings and are parsed where they are used.
    /// </summary>
    public class Drill
    {
        [XmlAttribute]
        public string X { get; set; }

        [XmlAttribute]
        public string Y { get; set; }
    }
}

/*
 * XML mapping for an element carrying type and data, both kept as raw strings.
 */
using System.Xml.Serialization;

namespace Model
{
    public class Shape
    {
        [XmlAttribute]
        public string type { get; set; }
        
        [XmlAttribute]
        public string data { get; set; }
    }
}

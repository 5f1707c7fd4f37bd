/*
 * Maps one Var element: a parameter's name, nickname and value, each kept as a string attribute.
 */
using System.Xml.Serialization;

namespace Model
{
    [XmlRoot(ElementName = "Var")]
    public class Var
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string NickName { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        [XmlAttribute]
        public string Value { get; set; }
    }
}

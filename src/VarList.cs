/*
 * Named parameter list whose Var children each become one entry, with no wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// （主要用于存放参数信息）
    /// </summary>
    public class VarList
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlElement]
        public List<Var> Var { get; set; }
    }
}

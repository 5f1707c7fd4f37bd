/*
 * Maps the SceneBOM root element: scalar attributes stay strings, repeated ComposeGroup and
 * GoodsList children fill lists, and Camera is a single child element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Model
{
    [XmlRoot(ElementName = "SceneBOM")]
    public class SceneBOM
    {

        #region 用于Xml属性

        [XmlAttribute]
        public string count { get; set; }


        [XmlAttribute]
        public string rooms { get; set; }


        [XmlAttribute]
        public string OrderCode { get; set; }

        [XmlAttribute]
        public string CloudID { get; set; }

        #endregion

        #region 用于Xml节点列表

        /// <summary>
        /// XmlElement on a list puts each entry directly under SceneBOM, with no wrapper element.
        /// </summary>
        [XmlElement]
        public List<ComposeGroup> ComposeGroup { get; set; }


        [XmlElement]
        public List<GoodsList> GoodsList { get; set; }

        
        [XmlElement]
        public Camera Camera { get; set; }

        [XmlAttribute]
        public string ManuFactId { get; set; }
        
        [XmlAttribute]
        public string ManuFactName { get; set; }
        #endregion
    }
}

/*
 * Maps one part element inside a SingleGroup, keeping identifiers as attributes and each richer
 * piece as a child element, with values left as read for the node classes to interpret.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// 部件信息 (one part of a SingleGroup)
    /// </summary>
    public class Object
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string cclass { get; set; }

        [XmlAttribute]
        public string NodeID { get; set; }

        [XmlElement]
        public string Memo { get; set; }

        [XmlElement]
        public Transform Transform { get; set; }

        /// <summary>
        /// XmlElement on a list makes each repeated DrillData element one entry; the Side part in
        /// the scene tests has two, and the part node is expected to merge their drills.
        /// </summary>
        [XmlElement]
        public List<DrillData> DrillData { get; set; }

        [XmlElement]
        public Material Material { get; set; }

        [XmlElement]
        public CncCode CncCode { get; set; }

        [XmlElement]
        public FinishShape FinishShape { get; set; }
    }
}

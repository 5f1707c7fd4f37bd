/*
 * Maps one SingleGroup XML element: text attributes, numeric width, height and depth, a Transform
 * element, a Memo element, a VarList of parameters and repeated Object children. cxGroup is built
 * from it, taking Name, NodeID, Memo, the type fields and the sizes, and it prefers Transform's
 * values when that element is present.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// 定义单组组信息
    /// </summary>
    public class SingleGroup
    {
        #region 节点属性
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string GoodsType { get; set; }

        [XmlAttribute]
        public string SubType { get; set; }

        [XmlAttribute]
        public string NodeID { get; set; }
        /// <summary>
        /// Each Object child element becomes one list entry, in document order, with no wrapping
        /// element.
        /// </summary>
        [XmlElement("Object")]
        public List<Object> Object { get; set; }
        /// <summary>
        /// Parsed by the serializer as numbers; cxGroup stores depth in its length field.
        /// </summary>
        [XmlAttribute]
        public double width { get; set; }

        [XmlAttribute]
        public double height { get; set; }

        [XmlAttribute]
        public double depth { get; set; }
        #endregion

        #region 节点元素
        [XmlElement]
        public Transform Transform { get; set; }

        [XmlAttribute]
        public string CrmClass { get; set; }
        [XmlAttribute]
        public string CrmName { get; set; }
        [XmlAttribute]
        public string BaseMat { get; set; }
        [XmlAttribute]
        public string ColorNumber { get; set; }

        //用于存放备注信息
        [XmlElement]
        public string Memo { get; set; }

        [XmlAttribute]
        public string BaseName { get; set; }

        [XmlAttribute]
        public string ColorName { get; set; }
        [XmlAttribute]
        public string PdfFile { get; set; }

        [XmlAttribute]
        public string holewidth { get; set; }
        [XmlAttribute]
        public string holeheight { get; set; }
        [XmlAttribute]
        public string LinkCode { get; set; }
        /// <summary>
        /// 用于存放配置的参数
        /// </summary>
        [XmlElement]
        public VarList VarList { get; set; }

        #endregion
        [XmlAttribute]
        public string OpenDir { get; set; }

    }
}

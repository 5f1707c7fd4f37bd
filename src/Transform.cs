/*
 * Holds the placement and shape data of one node as XML attributes. Sizes, angles and coordinates
 * arrive as strings that cxGroup and cxObjectPart parse with the invariant culture, while the int
 * and double attributes are parsed by the serializer itself and diff is left out of XML entirely.
 */
using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// 变换属性
    /// </summary>
    public class Transform
    {
        [XmlAttribute]
        public string width { get; set; }
        [XmlAttribute]
        public string length { get; set; }
        [XmlAttribute]
        public string height { get; set; }
        /// <summary>
        /// Angles in degrees: getTransform turns them into radians with PI/180; cxGroup negates az
        /// and cxObjectPart.getPart negates ay when reading them.
        /// </summary>
        [XmlAttribute]
        public string ax { get; set; }
        [XmlAttribute]
        public string ay { get; set; }
        [XmlAttribute]
        public string az { get; set; }
        /// <summary>
        /// cxGroup reads x, y and z as its position.
        /// </summary>
        [XmlAttribute]
        public string x { get; set; }
        [XmlAttribute]
        public string y { get; set; }
        [XmlAttribute]
        public string z { get; set; }
        /// <summary>
        /// cxObjectPart reads x1, y1 and z1, not x, y and z, as its position.
        /// </summary>
        [XmlAttribute]
        public string x1 { get; set; }
        [XmlAttribute]
        public string y1 { get; set; }
        [XmlAttribute]
        public string z1 { get; set; }
        [XmlAttribute]
        public string x2 { get; set; }
        [XmlAttribute]
        public string y2 { get; set; }
        [XmlAttribute]
        public string z2 { get; set; }
        [XmlAttribute]
        public string shapedata { get; set; }
        [XmlAttribute]
        public string modelfile { get; set; }
        /// <summary>
        /// 镜像
        /// </summary>
        [XmlAttribute]
        public int Flip { get; set; }
        [XmlAttribute]
        public string pathdata { get; set; }
        /// <summary>
        /// 打孔的面(0 整体， 2正面，3反面)
        /// </summary>
        [XmlAttribute]
        public int Side { get; set; }

        /// <summary>
        /// 是否关闭扫掠外形的(1是，其他的不是)
        /// </summary>
        [XmlAttribute]
        public int PosType { get; set; }

        /// <summary>
        /// Int and double attributes missing from the element keep the default 0.
        /// </summary>
        [XmlAttribute]
        public int closed { get; set; }

        [XmlAttribute]
        public int face { get; set; }

        [XmlAttribute]
        public double shapewidth { get; set; }

        [XmlAttribute]
        public double SectWidth { get; set; }

        /// <summary>
        /// shapewidth -SectWidth
        /// </summary>
        [XmlIgnore]
        public double diff { get; set; }

        /// <summary>
        /// 旋转角度X
        /// </summary>
        [XmlAttribute]
        public double rotx { get; set; }

        /// <summary>
        /// 旋转角度y
        /// </summary>
        [XmlAttribute]
        public double roty { get; set; }

        /// <summary>
        /// 旋转角度Z
        /// </summary>
        [XmlAttribute]
        public double rotz { get; set; }

        /// <summary>
        /// Unlike the string coordinates above, x0, y0 and z0 are parsed during deserialization, so
        /// non-numeric text fails the whole read rather than a later conversion.
        /// </summary>
        [XmlAttribute]
        public double x0 { get; set; }

        [XmlAttribute]
        public double y0 { get; set; }

        [XmlAttribute]
        public double z0 { get; set; }

        [XmlAttribute]
        public string Shape { get; set; }

        /// <summary>
        /// 路径扫描外型
        /// </summary>
        [XmlAttribute]
        public string LoftShape { get; set; }
        [XmlAttribute]
        public string Path { get; set; }

        [XmlAttribute]
        public double x01 { get; set; }
        [XmlAttribute]
        public double y01 { get; set; }
        [XmlAttribute]
        public double z01 { get; set; }
        [XmlAttribute]
        public double x02 { get; set; }
        [XmlAttribute]
        public double y02 { get; set; }
        [XmlAttribute]
        public double z02 { get; set; }
    }
}

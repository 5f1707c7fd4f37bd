using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// Drill entry with extra attributes; values stay strings and are parsed where they are used.
    /// </summary>
    public class SpecialDrill : Drill
    {
        /// <summary>
        /// 钻孔的深度
        /// </summary>
        [XmlAttribute]
        public string Length { get; set; }

        [XmlAttribute]
        public string XE { get; set; }

        [XmlAttribute]
        public string YE { get; set; }

        /// <summary>
        /// 打孔的位置，顶部，底部，正面 反面
        /// </summary>
        [XmlAttribute]
        public string FaceSide { get; set; }

        /// <summary>
        /// 深度  z坐标 区别length，换孔，不同深度不同直径
        /// </summary>
        [XmlAttribute]
        public string Z { get; set; }

        /// <summary>
        /// z值对应的序号
        /// </summary>
        [XmlIgnore]
        public int number { get; set; }
    }
}

/*
 * Maps a DrillData element; each SpecialDrill child element becomes one list entry, in document
 * order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// 钻孔信息
    /// </summary>
    public class DrillData
    {
        [XmlElement]
        public List<SpecialDrill> SpecialDrill { get; set; }
    }
}

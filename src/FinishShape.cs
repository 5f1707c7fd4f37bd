/*
 * Maps a FinishShape element; each Shape child element becomes one list entry.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// 异形信息
    /// </summary>
    public class FinishShape
    {
        [XmlElement]
        public List<Shape> Shape { get; set; }
    }
}

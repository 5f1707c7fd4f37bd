/*
 * Maps a ComposeGroup element; each repeated SingleGroup child element becomes one list entry.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// 组合组信息
    /// </summary>
    public class ComposeGroup
    {
        [XmlElement]
        public List<SingleGroup> SingleGroup { get; set; }
    }
}

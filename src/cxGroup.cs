/*
 * Builds a cxGroup node from a deserialized SingleGroup and draws it by forwarding to its parts.
 * The constructor copies identity, sizes and, when a Transform exists, position and rotation, then
 * leaves Objects empty and Parent null, so parts are added later.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Model
{
    public class cxGroup : cxObject
    {

        /// <summary>
        /// 家具类型
        /// </summary>
        public String GoodsType { get; set; }

        /// <summary>
        /// 家具子类型
        /// </summary>
        public String SubType { get; set; }

        /// <summary>
        /// 用于存储部件
        /// </summary>
        public List<cxObjectPart> Objects { get; set; }
        /// <summary>
        /// Sizes start from SingleGroup's width, depth and height and are replaced by Transform's
        /// width, length and height when Transform is set. Parsing uses the invariant culture:
        /// "12.5" gives 12.5 on any machine, while "12,5" gives 125 because the comma is a group
        /// separator.
        /// </summary>
        public cxGroup(SingleGroup obj)
        {
            this.name = obj.Name;
            this.classname = "SingleGroup";
            this.NodeID = obj.NodeID;
            this.Memo = obj.Memo;
            this.GoodsType = obj.GoodsType;
            this.SubType = obj.SubType;
            this.width = obj.width;
            this.length = obj.depth;
            this.height = obj.height;
            this.Parent = null;
            this.position = new cxPoint3D();
            this.rotation = new cxPoint3D();
            if (obj.Transform != null)
            {
                this.position.X = Convert.ToDouble(obj.Transform.x, CultureInfo.InvariantCulture);
                this.position.Y = Convert.ToDouble(obj.Transform.y, CultureInfo.InvariantCulture);
                this.position.Z = Convert.ToDouble(obj.Transform.z, CultureInfo.InvariantCulture);
                this.rotation.X = Convert.ToDouble(obj.Transform.ax, CultureInfo.InvariantCulture);
                this.rotation.Y = Convert.ToDouble(obj.Transform.ay, CultureInfo.InvariantCulture);
                // Z rotation is stored negated: az "30" becomes -30.
                this.rotation.Z = -Convert.ToDouble(obj.Transform.az, CultureInfo.InvariantCulture);
                this.width = Convert.ToDouble(obj.Transform.width, CultureInfo.InvariantCulture);
                this.length = Convert.ToDouble(obj.Transform.length, CultureInfo.InvariantCulture);
                this.height = Convert.ToDouble(obj.Transform.height, CultureInfo.InvariantCulture);
            }

            Objects = new List<cxObjectPart>();

        }
        /// <summary>
        /// Overrides cxObject.Draw, so a call through a cxObject reference draws each part in
        /// Objects.
        /// </summary>
        public override void Draw()
        {
            // Objects must be non-null and unchanged while this loop runs; altering the list
            // mid-loop makes the enumerator throw.
            foreach (cxObjectPart item in this.Objects)
                item.Draw();
        }
    }
}

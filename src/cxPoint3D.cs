namespace Model
{
    /// <summary>
    /// Point or set of Euler angles in 3D; a new point is the zero point.
    /// </summary>
    public class cxPoint3D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public cxPoint3D()
        {
        }

        public cxPoint3D(cxPoint3D pt)
        {
            X = pt.X;
            Y = pt.Y;
            Z = pt.Z;
        }
    }
}

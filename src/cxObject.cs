/*
 * Defines the scene node base class and the 4x4 matrix helpers it uses to place nodes. Each node
 * stores a local position and a rotation in degrees; getTransform and getGlobal build a local
 * matrix, then premultiply it by the parent's matrix and, when a grandparent exists, by a Y mirror
 * and the grandparent's matrix. getGlobalRot instead adds the angles of up to three levels.
 * cxObjectPart fills a node from a deserialized Object, and Position holds 2D points scanned by
 * the min/max helpers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Model
{
    public class cxObject
    {
        public string name { get; set; }
        public string classname { get; set; }
        public string NodeID { get; set; }
        /// <summary>
        /// Only this parent and its parent are followed by getTransform, getGlobal and
        /// getGlobalRot; deeper ancestors have no effect.
        /// </summary>
        public cxObject Parent { get; set; } //父組件
        public string Memo { get; set; }
        public double width { get; set; }
        public string Objtype { get; set; }
        public double length { get; set; }
        public double height { get; set; }
        /// <summary>
        /// Local offset, used as the translation column of the node's matrix.
        /// </summary>
        public cxPoint3D position { get; set; }
        /// <summary>
        /// Angles in degrees about X, Y and Z; the matrix builders convert them with PI/180, so 90
        /// becomes about 1.5708 radians.
        /// </summary>
        public cxPoint3D rotation { get; set; }
        public Material material { get; set; }
        /// <summary>
        /// Sets defaults so a bare node has non-null position, rotation and material, an empty
        /// NodeID and empty material names, and no parent.
        /// </summary>
        public cxObject()
        {
            classname = "Object";
            Parent = null;
            position = new cxPoint3D();
            rotation = new cxPoint3D();
            material = new Material();
            NodeID = "";
            material.BaseName = "";
            material.ColorName = "";
            material.MapDir = "";
        }
        /// <summary>
        /// Fills M as the 4x4 identity; M must be at least 4 by 4 or indexing throws. getTransform
        /// and getGlobal start each matrix from this or makeIdentity1, so row 3 stays (0, 0, 0, 1).
        /// </summary>
        static public void makeIdentity(double[,] M)
        {
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++) M[i, j] = 0;
            M[0, 0] = M[1, 1] = M[2, 2] = M[3, 3] = 1.0;
        }

        /// <summary>
        /// Identity with M[1,1] set to -1, a mirror that negates Y: (2, 3, 4) maps to (2, -3, 4).
        /// getTransform puts it between the parent and grandparent matrices.
        /// </summary>
        static public void makeIdentity1(double[,] M)
        {
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++) M[i, j] = 0;
            M[0, 0] = M[1, 1] = M[2, 2] = M[3, 3] = 1.0;
            M[1, 1] = -1;
        }
        /// <summary>
        /// Writes only column 3 of rows 0 to 2, so it may run before or after setRotationRadians,
        /// which writes only the upper 3x3 block.
        /// </summary>
        static public void setTranslation(double[,] M, double x, double y, double z)
        {
            M[0, 3] = x;
            M[1, 3] = y;
            M[2, 3] = z;
        }
        /// <summary>
        /// Takes X, Y and Z in radians and overwrites only the upper-left 3x3 block, whose row 0 is
        /// (cos Y cos Z, cos Y sin Z, -sin Y). With X = Y = 0 and Z = 90 degrees the rows become
        /// (0, 1, 0), (-1, 0, 0), (0, 0, 1), so transformVect maps (1, 0, 0) to (0, -1, 0).
        /// </summary>
        static public void setRotationRadians(double[,] M, double X, double Y, double Z)
        {
            double cr = Math.Cos(X); double sr = Math.Sin(X);
            double cy = Math.Cos(Y); double sy = Math.Sin(Y);
            double cp = Math.Cos(Z); double sp = Math.Sin(Z);

            M[0, 0] = cy*cp; M[0, 1] = cy*sp; M[0, 2] = -sy;
            double srsy = sr*sy; double crsy = cr*sy;

            M[1, 0] = srsy*cp - cr*sp; M[1, 1] = srsy*sp + cr*cp; M[1, 2] = sr*cy;

            M[2, 0] = crsy*cp + sr*sp; M[2, 1] = crsy*sp - sr*cp; M[2, 2] = cr*cy;
        }

        /// <summary>
        /// Applies rows 0 to 2 of M to pt0 with an implied w of 1; row 3 is ignored, so no
        /// perspective divide happens. pt must not be the same array as pt0, since pt[0] is
        /// overwritten before rows 1 and 2 read pt0[0].
        /// </summary>
        static public void transformVect(double[,] M, double[] pt0, double[] pt)
        {
            pt[0] = pt0[0]*M[0, 0] + pt0[1]*M[0, 1] + pt0[2]*M[0, 2] + M[0, 3];
            pt[1] = pt0[0]*M[1, 0] + pt0[1]*M[1, 1] + pt0[2]*M[1, 2] + M[1, 3];
            pt[2] = pt0[0]*M[2, 0] + pt0[1]*M[2, 1] + pt0[2]*M[2, 2] + M[2, 3];
        }
        /// <summary>
        /// Same affine mapping as the array overload, but returns a new cxPoint3D and does not
        /// write pt0.
        /// </summary>
        static public cxPoint3D transformVect(double[,] M, cxPoint3D pt0)
        {
            cxPoint3D p = new cxPoint3D();
            p.X = pt0.X*M[0, 0] + pt0.Y*M[0, 1] + pt0.Z*M[0, 2] + M[0, 3];
            p.Y = pt0.X*M[1, 0] + pt0.Y*M[1, 1] + pt0.Z*M[1, 2] + M[1, 3];
            p.Z = pt0.X*M[2, 0] + pt0.Y*M[2, 1] + pt0.Z*M[2, 2] + M[2, 3];
            return p;
        }
        /// <summary>
        /// Inverts the full 4x4 matrix m into M: coff is the determinant, expanded as a sum of
        /// products of 2x2 minors, and each M entry is a cofactor expression scaled by 1/coff. On
        /// false M is left as it was. m and M must be different arrays, because M is written while
        /// m is still read. Example: identity with m[0,3] = 5 gives coff = 1 and M[0,3] = -5.
        /// </summary>
        static public bool getInverse(double[,] m, double[,] M)
        {
            double coff =
                (m[0, 0]*m[1, 1] - m[1, 0]*m[0, 1])*(m[2, 2]*m[3, 3] - m[3, 2]*m[2, 3]) -
                (m[0, 0]*m[2, 1] - m[2, 0]*m[0, 1])*(m[1, 2]*m[3, 3] - m[3, 2]*m[1, 3]) +
                (m[0, 0]*m[3, 1] - m[3, 0]*m[0, 1])*(m[1, 2]*m[2, 3] - m[2, 2]*m[1, 3]) +
                (m[1, 0]*m[2, 1] - m[2, 0]*m[1, 1])*(m[0, 2]*m[3, 3] - m[3, 2]*m[0, 3]) -
                (m[1, 0]*m[3, 1] - m[3, 0]*m[1, 1])*(m[0, 2]*m[2, 3] - m[2, 2]*m[0, 3]) +
                (m[2, 0]*m[3, 1] - m[3, 0]*m[2, 1])*(m[0, 2]*m[1, 3] - m[1, 2]*m[0, 3]);
            // Only an exact zero is rejected; a determinant that is merely tiny still passes and
            // yields very large entries.
            if (coff ==  0) return false; //该矩阵对应的线性变换不可逆
            coff = 1/coff;
            M[0, 0] = coff*
                      (m[1, 1]*(m[2, 2]*m[3, 3] - m[3, 2]*m[2, 3]) + m[2, 1]*(m[3, 2]*m[1, 3] - m[1, 2]*m[3, 3]) +
                       m[3, 1]*(m[1, 2]*m[2, 3] - m[2, 2]*m[1, 3]));
            M[1, 0] = coff*
                      (m[1, 2]*(m[2, 0]*m[3, 3] - m[3, 0]*m[2, 3]) + m[2, 2]*(m[3, 0]*m[1, 3] - m[1, 0]*m[3, 3]) +
                       m[3, 2]*(m[1, 0]*m[2, 3] - m[2, 0]*m[1, 3]));
            M[2, 0] = coff*
                      (m[1, 3]*(m[2, 0]*m[3, 1] - m[3, 0]*m[2, 1]) + m[2, 3]*(m[3, 0]*m[1, 1] - m[1, 0]*m[3, 1]) +
                       m[3, 3]*(m[1, 0]*m[2, 1] - m[2, 0]*m[1, 1]));
            M[3, 0] = coff*
                      (m[1, 0]*(m[3, 1]*m[2, 2] - m[2, 1]*m[3, 2]) + m[2, 0]*(m[1, 1]*m[3, 2] - m[3, 1]*m[1, 2]) +
                       m[3, 0]*(m[2, 1]*m[1, 2] - m[1, 1]*m[2, 2]));
            M[0, 1] = coff*
                      (m[2, 1]*(m[0, 2]*m[3, 3] - m[3, 2]*m[0, 3]) + m[3, 1]*(m[2, 2]*m[0, 3] - m[0, 2]*m[2, 3]) +
                       m[0, 1]*(m[3, 2]*m[2, 3] - m[2, 2]*m[3, 3]));
            M[1, 1] = coff*
                      (m[2, 2]*(m[0, 0]*m[3, 3] - m[3, 0]*m[0, 3]) + m[3, 2]*(m[2, 0]*m[0, 3] - m[0, 0]*m[2, 3]) +
                       m[0, 2]*(m[3, 0]*m[2, 3] - m[2, 0]*m[3, 3]));
            M[2, 1] = coff*
                      (m[2, 3]*(m[0, 0]*m[3, 1] - m[3, 0]*m[0, 1]) + m[3, 3]*(m[2, 0]*m[0, 1] - m[0, 0]*m[2, 1]) +
                       m[0, 3]*(m[3, 0]*m[2, 1] - m[2, 0]*m[3, 1]));
            M[3, 1] = coff*
                      (m[2, 0]*(m[3, 1]*m[0, 2] - m[0, 1]*m[3, 2]) + m[3, 0]*(m[0, 1]*m[2, 2] - m[2, 1]*m[0, 2]) +
                       m[0, 0]*(m[2, 1]*m[3, 2] - m[3, 1]*m[2, 2]));
            M[0, 2] = coff*
                      (m[3, 1]*(m[0, 2]*m[1, 3] - m[1, 2]*m[0, 3]) + m[0, 1]*(m[1, 2]*m[3, 3] - m[3, 2]*m[1, 3]) +
                       m[1, 1]*(m[3, 2]*m[0, 3] - m[0, 2]*m[3, 3]));
            M[1, 2] = coff*
                      (m[3, 2]*(m[0, 0]*m[1, 3] - m[1, 0]*m[0, 3]) + m[0, 2]*(m[1, 0]*m[3, 3] - m[3, 0]*m[1, 3]) +
                       m[1, 2]*(m[3, 0]*m[0, 3] - m[0, 0]*m[3, 3]));
            M[2, 2] = coff*
                      (m[3, 3]*(m[0, 0]*m[1, 1] - m[1, 0]*m[0, 1]) + m[0, 3]*(m[1, 0]*m[3, 1] - m[3, 0]*m[1, 1]) +
                       m[1, 3]*(m[3, 0]*m[0, 1] - m[0, 0]*m[3, 1]));
            M[3, 2] = coff*
                      (m[3, 0]*(m[1, 1]*m[0, 2] - m[0, 1]*m[1, 2]) + m[0, 0]*(m[3, 1]*m[1, 2] - m[1, 1]*m[3, 2]) +
                       m[1, 0]*(m[0, 1]*m[3, 2] - m[3, 1]*m[0, 2]));
            M[0, 3] = coff*
                      (m[0, 1]*(m[2, 2]*m[1, 3] - m[1, 2]*m[2, 3]) + m[1, 1]*(m[0, 2]*m[2, 3] - m[2, 2]*m[0, 3]) +
                       m[2, 1]*(m[1, 2]*m[0, 3] - m[0, 2]*m[1, 3]));
            M[1, 3] = coff*
                      (m[0, 2]*(m[2, 0]*m[1, 3] - m[1, 0]*m[2, 3]) + m[1, 2]*(m[0, 0]*m[2, 3] - m[2, 0]*m[0, 3]) +
                       m[2, 2]*(m[1, 0]*m[0, 3] - m[0, 0]*m[1, 3]));
            M[2, 3] = coff*
                      (m[0, 3]*(m[2, 0]*m[1, 1] - m[1, 0]*m[2, 1]) + m[1, 3]*(m[0, 0]*m[2, 1] - m[2, 0]*m[0, 1]) +
                       m[2, 3]*(m[1, 0]*m[0, 1] - m[0, 0]*m[1, 1]));
            M[3, 3] = coff*
                      (m[0, 0]*(m[1, 1]*m[2, 2] - m[2, 1]*m[1, 2]) + m[1, 0]*(m[2, 1]*m[0, 2] - m[0, 1]*m[2, 2]) +
                       m[2, 0]*(m[0, 1]*m[1, 2] - m[1, 1]*m[0, 2]));
            return true;
        }

        /// <summary>
        /// Returns a new 4x4 product a times b without changing either input. Used with
        /// transformVect, the result applies b first and then a, so MatrixMul(PaTrs, Trs) places a
        /// point locally and then in the parent's frame.
        /// </summary>
        static public double[,] MatrixMul(double[,] a, double[,] b)
        {
            double[,] result = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    result[i, j] = 0;
                    for (int k = 0; k < 4; k++)
                    {
                        result[i, j] += a[i, k]*b[k, j];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The local matrix rotates a point about the node's origin and then adds position. With a
        /// parent only, the result is Parent × Local; with a grandparent too it is Grand × Mirror ×
        /// Parent × Local, Mirror being the Y flip from makeIdentity1. With no parent the local
        /// matrix is returned as is.
        /// </summary>
        public virtual double[,] getTransform()
        {
            double[,] Trs = new double[4, 4]; //变换矩阵
            makeIdentity(Trs);
            setTranslation(Trs, this.position.X, this.position.Y, this.position.Z);
            setRotationRadians(Trs, this.rotation.X*Math.PI/180, this.rotation.Y*Math.PI/180, this.rotation.Z*Math.PI/180);
            // Example: for a node at the origin with no rotations, a parent at (0, 10, 0) and a
            // grandparent at the origin, the matrix sends (1, 0, 0) to (1, 10, 0) through the
            // parent and to (1, -10, 0) after the mirror.
            if (this.Parent != null && this.Parent.Parent != null) //父组件子组件存在
            {
                double[,] PaTrs = new double[4, 4]; //变换矩阵
                makeIdentity(PaTrs);
                setTranslation(PaTrs, Parent.position.X, Parent.position.Y, Parent.position.Z);
                setRotationRadians(PaTrs, Parent.rotation.X*Math.PI/180, Parent.rotation.Y*Math.PI/180, Parent.rotation.Z*Math.PI/180);
                double[,] lowY = new double[4, 4];
                makeIdentity1(lowY);
                PaTrs = MatrixMul(lowY, PaTrs);
                double[,] GrpTrs = new double[4, 4]; //变换矩阵
                makeIdentity(GrpTrs);
                setTranslation(GrpTrs, Parent.Parent.position.X, Parent.Parent.position.Y, Parent.Parent.position.Z);
                setRotationRadians(GrpTrs, Parent.Parent.rotation.X*Math.PI/180, Parent.Parent.rotation.Y*Math.PI/180,
                    Parent.Parent.rotation.Z*Math.PI/180);
                double[,] PosMat = MatrixMul(GrpTrs, PaTrs);
                Trs = MatrixMul(PosMat, Trs); //获得子组件全局变换矩阵
            }
            else if (this.Parent != null && this.Parent.Parent == null)
            {
                double[,] PaTrs = new double[4, 4]; //变换矩阵
                makeIdentity(PaTrs);
                setTranslation(PaTrs, Parent.position.X, Parent.position.Y, Parent.position.Z);
                setRotationRadians(PaTrs, Parent.rotation.X*Math.PI/180, Parent.rotation.Y*Math.PI/180, Parent.rotation.Z*Math.PI/180);

                // Parent only: local first, then the parent's matrix, with no mirror.
                Trs = MatrixMul(PaTrs, Trs);
            }
            return Trs;
        }

        /// <summary>
        /// Maps a point from this node's local frame to the global frame with the same matrix
        /// getTransform builds; the construction is repeated here rather than shared, so an
        /// override or change of getTransform does not reach this method and the two must be kept
        /// matching.
        /// </summary>
        public virtual cxPoint3D getGlobal(cxPoint3D pt)
        {
            double[,] Trs = new double[4, 4]; //变换矩阵
            makeIdentity(Trs);
            setTranslation(Trs, this.position.X, this.position.Y, this.position.Z);
            setRotationRadians(Trs, this.rotation.X*Math.PI/180, this.rotation.Y*Math.PI/180, this.rotation.Z*Math.PI/180);

            if (this.Parent != null && this.Parent.Parent != null) //父组件子组件存在
            {
                double[,] PaTrs = new double[4, 4]; //变换矩阵
                makeIdentity(PaTrs);
                setTranslation(PaTrs, Parent.position.X, Parent.position.Y, Parent.position.Z);
                setRotationRadians(PaTrs, Parent.rotation.X*Math.PI/180, Parent.rotation.Y*Math.PI/180, Parent.rotation.Z*Math.PI/180);
                double[,] lowY = new double[4, 4];
                makeIdentity1(lowY);
                PaTrs = MatrixMul(lowY, PaTrs);
                double[,] GrpTrs = new double[4, 4]; //变换矩阵
                makeIdentity(GrpTrs);
                setTranslation(GrpTrs, Parent.Parent.position.X, Parent.Parent.position.Y, Parent.Parent.position.Z);
                setRotationRadians(GrpTrs, Parent.Parent.rotation.X*Math.PI/180, Parent.Parent.rotation.Y*Math.PI/180,
                    Parent.Parent.rotation.Z*Math.PI/180);
                double[,] PosMat = MatrixMul(GrpTrs, PaTrs);

                Trs = MatrixMul(PosMat, Trs); //获得子组件全局变换矩阵
            }
            else if (this.Parent != null && this.Parent.Parent == null)
            {
                double[,] PaTrs = new double[4, 4]; //变换矩阵
                makeIdentity(PaTrs);
                setTranslation(PaTrs, Parent.position.X, Parent.position.Y, Parent.position.Z);
                setRotationRadians(PaTrs, Parent.rotation.X*Math.PI/180, Parent.rotation.Y*Math.PI/180, Parent.rotation.Z*Math.PI/180);

                Trs = MatrixMul(PaTrs, Trs);
            }
            
            return transformVect(Trs, pt);
        }

        /// <summary>
        /// Adds the Euler angles of this node, its parent and its grandparent component by
        /// component, in degrees: Z of 30, parent 60 and grandparent 15 gives 105. The sum does not
        /// apply the Y mirror that getTransform inserts, so the two can disagree when a grandparent
        /// exists.
        /// </summary>
        public virtual cxPoint3D getGlobalRot()
        {
            cxPoint3D Rot = new cxPoint3D(this.rotation);

            if (this.Parent != null)
            {
                Rot.X += Parent.rotation.X;
                Rot.Y += Parent.rotation.Y;
                Rot.Z += Parent.rotation.Z;
                if (this.Parent.Parent != null)
                {
                    Rot.X += Parent.Parent.rotation.X;
                    Rot.Y += Parent.Parent.rotation.Y;
                    Rot.Z += Parent.Parent.rotation.Z;
                }
            }
            return Rot;
        }

        /// <summary>
        /// Returns the per-axis minimum, taken independently, so the result need not be one of the
        /// inputs: (1, 5, 2) and (3, 0, 4) give (1, 0, 2). An empty list returns a new cxPoint3D; a
        /// null list throws.
        /// </summary>
        static public cxPoint3D getMinPt(List<cxPoint3D> pts)
        {
            cxPoint3D pt = new cxPoint3D();
            if (pts.Count == 0) return pt;
            double min_x = pts[0].X, min_y = pts[0].Y, min_z = pts[0].Z;
            for (int i = 1; i < pts.Count; i++)
            {
                if (pts[i].X < min_x) min_x = pts[i].X;
                if (pts[i].Y < min_y) min_y = pts[i].Y;
                if (pts[i].Z < min_z) min_z = pts[i].Z;
            }
            pt.X = min_x; pt.Y = min_y; pt.Z = min_z;
            return pt;
        }
        /// <summary>
        /// 2D variant over Position: only X and Y are scanned, R and Type are ignored, and Z stays
        /// as the new cxPoint3D sets it.
        /// </summary>
        static public cxPoint3D getMinPt(List<Position> pts)
        {
            cxPoint3D pt = new cxPoint3D();
            if (pts.Count == 0) return pt;
            double min_x = pts[0].X, min_y = pts[0].Y;
            for (int i = 1; i < pts.Count; i++)
            {
                if (pts[i].X < min_x) min_x = pts[i].X;
                if (pts[i].Y < min_y) min_y = pts[i].Y;
            }
            pt.X = min_x; pt.Y = min_y;
            return pt;
        }
        /// <summary>
        /// Per-axis maximum of X and Y, matching the Position overload of getMinPt, with the same
        /// empty-list result.
        /// </summary>
        static public cxPoint3D getMaxPt(List<Position> ptarray)
        {
            cxPoint3D pt = new cxPoint3D();
            if (ptarray.Count == 0) return pt;
            Double max_x = ptarray[0].X, max_y = ptarray[0].Y;
            for (int i = 1; i < ptarray.Count; i++)
            {
                if (ptarray[i].X > max_x)
                {
                    max_x = ptarray[i].X;
                }
                    
                if (ptarray[i].Y > max_y)
                {
                    max_y = ptarray[i].Y;
                }
                    
            }
            pt.X = max_x; pt.Y = max_y;
            return pt;
        }

        /// <summary>
        /// 3D per-axis maximum; (1, 5, 2) and (3, 0, 4) give (3, 5, 4), and an empty list returns a
        /// new cxPoint3D.
        /// </summary>
        static public cxPoint3D getMaxPt(List<cxPoint3D> ptarray)
        {
            cxPoint3D pt = new cxPoint3D();
            if (ptarray.Count == 0) return pt;
            Double max_x = ptarray[0].X, max_y = ptarray[0].Y, max_z = ptarray[0].Z;
            for (int i = 1; i < ptarray.Count; i++)
            {
                if (ptarray[i].X > max_x) max_x = ptarray[i].X;
                if (ptarray[i].Y > max_y) max_y = ptarray[i].Y;
                if (ptarray[i].Z > max_z) max_z = ptarray[i].Z;
            }
            pt.X = max_x; pt.Y = max_y; pt.Z = max_z;
            return pt;
        }
        /// <summary>
        /// Does nothing for a bare node; cxGroup overrides it to draw each part.
        /// </summary>
        public virtual void Draw()
        {
        }
    }
    public class cxObjectPart : cxObject
    {
        /// <summary>
        /// Flat list of every SpecialDrill found in the source object's DrillData entries, in
        /// document order.
        /// </summary>
        public List<Drill> DrillData { get; set; }
        /// <summary>
        /// 开料信息
        /// </summary>
        public CncCode CncCode { get; set; }

        /// <summary>
        /// 异形信息
        /// </summary>
        public FinishShape FinishShape { get; set; }

        /// <summary>
        /// Leaves DrillData, CncCode and FinishShape null; getPart can fill such a part afterwards.
        /// </summary>
        public cxObjectPart()
        {
        }
        /// <summary>
        /// Requires obj.Transform, obj.DrillData and every SpecialDrill list to be non-null, or a
        /// NullReferenceException is thrown. Position comes from x1, y1 and z1, and all three
        /// angles are stored as read, unlike cxGroup, which negates az.
        /// </summary>
        public cxObjectPart(Object obj)
        {
            this.name = obj.Name;
            this.classname = obj.cclass;
            this.NodeID = obj.NodeID;
            this.Memo = obj.Memo;
            this.width = Convert.ToDouble(obj.Transform.width, CultureInfo.InvariantCulture);
            this.length = Convert.ToDouble(obj.Transform.length, CultureInfo.InvariantCulture);
            this.height = Convert.ToDouble(obj.Transform.height, CultureInfo.InvariantCulture);
            this.Parent = null;
            this.position = new cxPoint3D();
            this.rotation = new cxPoint3D();
            this.position.X = Convert.ToDouble(obj.Transform.x1, CultureInfo.InvariantCulture);
            this.position.Y = Convert.ToDouble(obj.Transform.y1, CultureInfo.InvariantCulture);
            this.position.Z = Convert.ToDouble(obj.Transform.z1, CultureInfo.InvariantCulture);
            this.rotation.X = Convert.ToDouble(obj.Transform.ax, CultureInfo.InvariantCulture);
            this.rotation.Y = Convert.ToDouble(obj.Transform.ay, CultureInfo.InvariantCulture);
            this.rotation.Z = Convert.ToDouble(obj.Transform.az, CultureInfo.InvariantCulture);
            this.DrillData = new List<Drill>();
            // Flattens nested drills: entries holding 3 and 2 SpecialDrill items yield 5 Drill
            // items in that order. The SpecialDrill references themselves go into the list, which
            // type-checks because SpecialDrill derives from Drill.
            foreach (var item in obj.DrillData)
            {
                foreach (var item1 in item.SpecialDrill)
                {
                    this.DrillData.Add(item1);
                }

            }
            // The part shares the Material, CncCode and FinishShape instances of obj.
            this.material = obj.Material;
            this.CncCode = obj.CncCode;
            this.FinishShape = obj.FinishShape;
        }
        /// <summary>
        /// 配置基础数据
        /// </summary>
        /// <param name="obj">源对象信息</param>
        /// <param name="Part">复制对象信息</param>
        public virtual void getPart(Object obj, cxObjectPart Part)
        {
            // Fills Part, not this, from obj with the constructor's steps; Part must be non-null,
            // and its Parent is reset, so any parent must be assigned after the call.
            Part.name = obj.Name;
            Part.classname = obj.cclass;
            Part.NodeID = obj.NodeID;
            Part.Memo = obj.Memo;
            Part.width = Convert.ToDouble(obj.Transform.width, CultureInfo.InvariantCulture);
            Part.length = Convert.ToDouble(obj.Transform.length, CultureInfo.InvariantCulture);
            Part.height = Convert.ToDouble(obj.Transform.height, CultureInfo.InvariantCulture);
            Part.Parent = null;
            Part.position = new cxPoint3D();
            Part.rotation = new cxPoint3D();
            Part.position.X = Convert.ToDouble(obj.Transform.x1, CultureInfo.InvariantCulture);
            Part.position.Y = Convert.ToDouble(obj.Transform.y1, CultureInfo.InvariantCulture);
            Part.position.Z = Convert.ToDouble(obj.Transform.z1, CultureInfo.InvariantCulture);
            Part.rotation.X = Convert.ToDouble(obj.Transform.ax, CultureInfo.InvariantCulture);
            // The Y angle is negated here, unlike in the constructor: ay "30" gives -30.
            Part.rotation.Y = -Convert.ToDouble(obj.Transform.ay, CultureInfo.InvariantCulture);
            Part.rotation.Z = Convert.ToDouble(obj.Transform.az, CultureInfo.InvariantCulture);
            Part.DrillData = new List<Drill>();
            foreach (var item in obj.DrillData)
            {
                foreach (var item1 in item.SpecialDrill)
                {
                    Part.DrillData.Add(item1);
                }

            }
            // Part ends up holding the same Material, CncCode and FinishShape instances as obj, so
            // changing them through either object affects both.
            Part.material = obj.Material;
            Part.CncCode = obj.CncCode;
            Part.FinishShape = obj.FinishShape;
        }
    }
    /// <summary>
    /// A 2D point with an arc radius and kind; getMinPt and getMaxPt read only X and Y.
    /// </summary>
    public class Position
    {
       
        public double X { get; set; }
        public double Y { get; set; }
        /// <summary>
        /// 圆弧R
        /// </summary>
        public double R { get; set; }
        /// <summary>
        /// type为2时，为顺时针，为3时为逆时针
        /// </summary>
        public int Type { get; set; }
    }   
}

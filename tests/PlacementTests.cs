/*
 * Checks how a part is placed in world space through one and two parent groups, and the static
 * matrix and bounds helpers on cxObject. Positions are checked against worked numbers and against
 * transformVect on getTransform, so getGlobal and the matrix path must agree. Near compares to
 * nine decimal places, which absorbs rounding from the rotations.
 */
using System;
using System.Collections.Generic;
using Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Placing nodes, the matrix helpers and the bounds of point lists.
    /// </summary>
    public class PlacementTests
    {
        static void Near(double x, double y, double z, cxPoint3D pt)
        {
            Assert.Equal(x, pt.X, 9);
            Assert.Equal(y, pt.Y, 9);
            Assert.Equal(z, pt.Z, 9);
        }

        [Fact]
        public void PartIsPlacedThroughItsParentAndGrandparent()
        {
            SingleGroup single = SceneTests.Read(SceneTests.SceneXml).ComposeGroup[0].SingleGroup[0];
            var group = new cxGroup(single);
            var part = new cxObjectPart(single.Object[0]) { Parent = group };
            var probe = new cxPoint3D { X = 3, Y = -4, Z = 5 };

            // The group turns by -90 degrees about Z and moves by (100, 200, 0).
            Near(80, 210, 30, part.getGlobal(new cxPoint3D()));
            // Only the part's position (10, 20, 30) moves through the group, becoming (100 - 20,
            // 200 + 10, 30) = (80, 210, 30), and the composed matrix must give the same point.
            Near(80, 210, 30, cxObject.transformVect(part.getTransform(), new cxPoint3D()));
            // The expected rotation is the per-axis sum along the chain: (0, 15, 90) + (0, 0, -90)
            // = (0, 15, 0).
            Near(0, 15, 0, part.getGlobalRot());

            // Two levels: the parent's output Y is flipped, then the grandparent turns 180 degrees
            // about X and moves by (1000, 0, 0).
            var room = new cxGroup(new SingleGroup());
            room.position.X = 1000;
            room.rotation.X = 180;
            group.Parent = room;
            // Trace: flipping Y of (80, 210, 30) gives (80, -210, 30), turning 180 degrees about X
            // gives (80, 210, -30), and adding 1000 to X gives (1080, 210, -30).
            Near(1080, 210, -30, part.getGlobal(new cxPoint3D()));
            // Away from the origin the expectation comes from the matrix path, so getGlobal must
            // match it for any point, not just the origin.
            cxPoint3D expected = cxObject.transformVect(part.getTransform(), probe);
            Near(expected.X, expected.Y, expected.Z, part.getGlobal(probe));
            // Adding the room's (180, 0, 0) to (0, 15, 0) gives (180, 15, 0).
            Near(180, 15, 0, part.getGlobalRot());
        }

        [Fact]
        public void InverseUndoesTheMatrixAndRefusesASingularOne()
        {
            var m = new double[4, 4];
            cxObject.makeIdentity(m);
            cxObject.setTranslation(m, 5, -6, 7);
            cxObject.setRotationRadians(m, 0.3, -1.1, 2.0);
            var inverse = new double[4, 4];

            // Inverse times m must be the identity to nine places.
            Assert.True(cxObject.getInverse(m, inverse));
            double[,] product = cxObject.MatrixMul(inverse, m);
            var identity = new double[4, 4];
            cxObject.makeIdentity(identity);
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    Assert.Equal(identity[i, j], product[i, j], 9);

            // A point sent through m and then through the inverse must come back as (1, 2, 3).
            double[] start = SetPoint.ConvertPoint(1, 2, 3, new double[3]);
            double[] moved = new double[3], back = new double[3];
            cxObject.transformVect(m, start, moved);
            cxObject.transformVect(inverse, moved, back);
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, back, (a, b) => Math.Abs(a - b) < 1e-9);

            var flip = new double[4, 4];
            // makeIdentity1 is expected to be the identity with Y negated, so (2, 5, 1) maps to
            // (2, -5, 1).
            cxObject.makeIdentity1(flip);
            Near(2, -5, 1, cxObject.transformVect(flip, new cxPoint3D { X = 2, Y = 5, Z = 1 }));

            var singular = new double[4, 4];
            cxObject.makeIdentity(singular);
            // A zero on the diagonal makes the determinant zero; getInverse must return false and
            // leave the output matrix as it was, which the 42 sentinel checks.
            singular[2, 2] = 0;
            var untouched = new double[4, 4];
            untouched[0, 0] = 42;
            Assert.False(cxObject.getInverse(singular, untouched));
            Assert.Equal(42, untouched[0, 0]);
        }

        [Fact]
        public void BoundsArePerAxisAndZeroForAnEmptyList()
        {
            var points = new List<cxPoint3D>
            {
                new cxPoint3D { X = 1, Y = 8, Z = -3 },
                new cxPoint3D { X = -2, Y = 4, Z = 6 },
                new cxPoint3D { X = 5, Y = -1, Z = 0 },
            };
            // Bounds are taken per axis, not per point: the minimum (-2, -1, -3) mixes coordinates
            // from all three points.
            Near(-2, -1, -3, cxObject.getMinPt(points));
            Near(5, 8, 6, cxObject.getMaxPt(points));

            var outline = new List<Position>
            {
                new Position { X = 3, Y = -7 },
                new Position { X = -4, Y = 2 },
            };
            // These points set only X and Y, and both bounds are expected to report Z as 0.
            Near(-4, -7, 0, cxObject.getMinPt(outline));
            Near(3, 2, 0, cxObject.getMaxPt(outline));

            // An empty list gives the zero point rather than throwing.
            Near(0, 0, 0, cxObject.getMinPt(new List<cxPoint3D>()));
            Near(0, 0, 0, cxObject.getMaxPt(new List<Position>()));
        }
    }
}

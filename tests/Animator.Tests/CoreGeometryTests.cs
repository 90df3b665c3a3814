using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using Xunit;
using static Animator.Tests.TestHelpers;

namespace Animator.Tests
{
    public class CoreGeometryTests
    {
        [Fact]
        public void ClipOverlappingPolygons()
        {
            using (Cad cad = new Cad())
            {
                // Squares 0..10 and 5..15 overlap in a 5 x 5 square.
                Assert.Equal(25, Globals.Area2D(cad.ShapeIntersect(Square(0, 0, 10), Square(5, 5, 10)).Points), 6);
                Assert.Equal(175, Globals.Area2D(cad.ShapeUnion(Square(0, 0, 10), Square(5, 5, 10)).Points), 6);
                Assert.Equal(75, Globals.Area2D(cad.ShapeDifference(Square(0, 0, 10), Square(5, 5, 10)).Points), 6);
                // A square cut out of the middle leaves a ring: outer part plus hole.
                BaseShape ring = cad.ShapeDifference(Square(0, 0, 10), Square(2, 2, 2));
                Assert.Equal(96, Globals.Area2D(ring.Points), 6);
                Assert.Equal(2, ring.Points.Parts.Count);
            }
        }

        [Fact]
        public void BufferReachesTheDistanceAroundPointsAndLines()
        {
            // Both buffers reach 2 from the shape: the line's band and the point's circle alike.
            PolylineShape line = new PolylineShape(new[] { new PointReal(0, 0), new PointReal(10, 0) });
            Assert.Equal(2, Globals.CreateBufferFromShape(line, 40, 2).Bounds.Emax.Y, 6);
            Assert.Equal(new RectReal(-2, -2, 2, 2), Globals.CreateBufferFromShape(new PointShape(new PointReal(0, 0)), 40, 2).Bounds);
        }

        [Fact]
        public void ReducePolylineKeepsCorners()
        {
            // Points along an L with small wobbles: only the three corners stay.
            Vector line = new Vector(7);
            line.AddPoints(new[]
            {
                new PointReal(0, 0), new PointReal(5, 0.01), new PointReal(10, 0),
                new PointReal(10.01, 5), new PointReal(10, 10)
            });
            List<PointReal> reduced = DouglasPeuckerLineSimplifier.Simplify(line, 0.1);
            Assert.Equal(new[] { new PointReal(0, 0), new PointReal(10, 0), new PointReal(10, 10) }, reduced);
        }

        [Fact]
        public void LineContainsCentroidOfAPointOnIt()
        {
            PolylineShape line = new PolylineShape(new[] { new PointReal(0, 0), new PointReal(10, 0) });
            Assert.True(line.ContainsCentroid(new PointShape(new PointReal(5, 0))));
            Assert.True(line.ContainsCentroid(new PointShape(new PointReal(10, 0))));
            Assert.False(line.ContainsCentroid(new PointShape(new PointReal(5, 3))));
        }
    }
}

using Melvemex.Shared.General.GeometrySystem;
using Xunit;

namespace Tests.P2
{
    public class GeometryTests
    {
        [Fact]
        public void CoordinateSystemMapsLocalPointsAndVectorsToWorld()
        {
            var matrix = new GeMatrixT3d
            {
                Origin = new GePoint3d(10, 0, 0),
                Xaxis = new GeVector3d(0, 1, 0),
                Yaxis = new GeVector3d(-1, 0, 0),
                Zaxis = new GeVector3d(0, 0, 1)
            };
            Assert.True(matrix.OfPoint(new GePoint3d(1, 2, 3)).IsEqual(new GePoint3d(8, 1, 3)));
            Assert.True(matrix.OfVector(new GeVector3d(1, 2, 3)).IsEqual(new GeVector3d(-2, 1, 3)));
        }

        [Fact]
        public void VectorRulesCrossProductNormalizeAndZeroVector()
        {
            var z = new GeVector3d(1, 0, 0).CrossProduct(new GeVector3d(0, 1, 0));
            Assert.True(z.IsEqual(new GeVector3d(0, 0, 1)));
            Assert.Equal(1.0, new GeVector3d(3, 4, 0).Normalize().Length, 12);
            Assert.True(new GeVector3d(1e-13, 0, 0).Normalize().IsEqual(new GeVector3d(1e-13, 0, 0)));
            Assert.Equal(5.0, new GePoint3d(0, 0, 0).DistanceTo(new GePoint3d(3, 4, 0)), 12);
        }
    }
}

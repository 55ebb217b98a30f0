using System;
using ConnectorConversion;
using Melvemex.Shared.General.GeometrySystem;
using Xunit;

namespace Tests.P7
{
    /// <summary>
    /// A plane projects points along its unit normal and measures signed distances; a normal that
    /// is not of unit length is refused.
    /// </summary>
    public class Plane3dTests
    {
        [Fact]
        public void ProjectsAlongTheUnitNormalAndRefusesOtherNormals()
        {
            var plane = new Plane3d(new GePoint3d(0, 0, 1), new GeVector3d(0, 0, 1));
            GePoint3d projected = plane.ProjectPoint(new GePoint3d(2, 3, 5));
            Assert.Equal(new[] { 2.0, 3.0, 1.0 }, new[] { projected.X, projected.Y, projected.Z });
            Assert.Equal(-4.0, plane.SignedDistanceTo(new GePoint3d(7, 7, -3)));

            var skewed = new Plane3d(new GePoint3d(), new GeVector3d(0, 0, 2));
            Assert.ThrowsAny<Exception>(() => skewed.SignedDistanceTo(new GePoint3d(1, 1, 1)));
        }
    }
}

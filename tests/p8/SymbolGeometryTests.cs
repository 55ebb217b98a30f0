using EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH;
using Xunit;

namespace Tests.P8
{
    public class SymbolGeometryTests
    {
        [Fact]
        public void SolidsAreCreatedIntoTheGeometrysCollections()
        {
            var geometry = new SymbolGeometry();
            var solids = (SolidCollection)geometry.Solids;
            Assert.IsType<CylinderEntity>(solids.AddCylinder());
            Assert.IsType<SphereEntity>(solids.AddSphere());
            Assert.Equal(2, solids.Solids.Count);

            var hatches = (HatchCollection)geometry.Hatches;
            Assert.Same(hatches.AddHatch(), hatches.Hatches[0]);

            var corners = new PointArray();
            corners.Add(1, 2, 3);
            Assert.Equal(2, corners.Get(0).Y);
        }
    }
}

using Autodesk.Revit.DB;
using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
using Xunit;

namespace Tests.Place
{
    public class HeightProviderTests
    {
        [Fact]
        public void InstanceWithoutLevelOrHostIsMeasuredFromTheLevelBelow()
        {
            var document = new Document();
            document.Add(new Level { Name = "Ground", Elevation = 0 });
            document.Add(new Level { Name = "First", Elevation = 3000 / 304.8 });
            document.Add(new Level { Name = "Second", Elevation = 6000 / 304.8 });
            var instance = document.Add(new FamilyInstance { Location = new LocationPoint(new XYZ(0, 0, 4050 / 304.8)) });

            Assert.Equal(1050, new LevelHeightProvider(document).GetHeightAboveLevel(instance), 6);
        }
    }
}

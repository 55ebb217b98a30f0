using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
using Xunit;

namespace Tests.P5
{
    public class RangeBoxTests
    {
        static FamilyInstance Box(Document document, double min, double max)
        {
            return document.Add(new FamilyInstance { BoundingBox = new BoundingBoxXYZ { Min = new XYZ(min, min, min), Max = new XYZ(max, max, max) } });
        }

        [Fact]
        public void InstancesMeetingTheRangeBoxAreCollected()
        {
            var document = new Document(new Application());
            document.ActiveView = document.Add(new ViewPlan());
            var rangeBox = Box(document, 0, 2);
            var inside = Box(document, 1, 1.5);
            Box(document, 5, 6);

            IRangeBoxElementCollector collector = new RangeBoxElementCollector();

            Assert.Equal(new[] { rangeBox, inside }, collector.GetFamilyInstancesInRange(rangeBox).ToArray());
        }
    }
}

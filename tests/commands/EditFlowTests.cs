using System.Linq;
using Autodesk.Revit.DB;
using SwitchRangeModels;
using SwitchRangeServices;
using Xunit;

namespace Tests.Commands
{
    public class EditFlowTests
    {
        [Fact]
        public void PickedPartLeadsToItsRangeAndToTheRangesConfiguredAlike()
        {
            Document document = PlacementTests.NewDocument();
            var picked = PlacementTests.Range();
            var alike = PlacementTests.Range();
            alike.X = 10;
            var other = PlacementTests.Range("3");
            other.X = 20;
            PlacementTests.Place(document, picked);
            PlacementTests.Place(document, alike);
            PlacementTests.Place(document, other);
            var matcher = new SwitchRangePartMatcher();
            var service = new SwitchRangeGroupService(matcher, new SwitchRangePropertiesProvider(), matcher);
            FamilyInstance pickedBox = new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().First(i => i.Symbol.FamilyName == "Box");

            SwitchRangeGroup group = service.GetSwitchRangeGroup(pickedBox);
            var similar = new SimilarSwitchRangeGroupFinder(document, service, matcher, matcher).FindSimilarGroups(group);

            Assert.Equal("F_Frame_Aurora_M", group.FrameFamilyInstance.FamilyInstance.Symbol.FamilyName);
            Assert.Equal(2, group.JunctionBoxFamilyInstances.Count);
            Assert.Equal(1050, service.GetProperties(group).MountingHeight.Value, 6);
            Assert.Equal(10, Assert.Single(similar).FrameFamilyInstance.FamilyInstance.Location is LocationPoint point ? point.Point.X : 0, 6);
        }
    }
}

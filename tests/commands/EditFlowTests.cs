using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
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
            var picked = PlacementTests.Range(PlacementTests.Gang(0, "Switch", Functions.Push), PlacementTests.Gang(1, "Switch", Functions.Power));
            var alike = PlacementTests.Range(PlacementTests.Gang(0, "Switch", Functions.Push), PlacementTests.Gang(1, "Switch", Functions.Power));
            alike.X = 10;
            var other = PlacementTests.Range(PlacementTests.Gang(0, "Switch", Functions.Push), PlacementTests.Gang(1, "Switch", Functions.Power, "4199"));
            other.X = 20;
            PlacementTests.Place(document, picked);
            PlacementTests.Place(document, alike);
            PlacementTests.Place(document, other);
            var matcher = new SwitchRangePartMatcher();
            var service = new SwitchRangeGroupService(matcher, new SwitchRangePropertiesProvider(), matcher);
            FamilyInstance pickedInsert = new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().First(i => i.Symbol.FamilyName == "Insert - M");

            SwitchRangeGroup group = service.GetSwitchRangeGroup(pickedInsert);
            var similar = new SimilarSwitchRangeGroupFinder(document, service, matcher, matcher).FindSimilarGroups(group);

            Assert.Equal("F_Frame_Aurora_M", group.FrameFamilyInstance.FamilyInstance.Symbol.FamilyName);
            Assert.Equal(2, group.CoverFamilyInstances.Count);
            Assert.Equal(2, group.InsertFamilyInstances.Count);
            Assert.Equal(1050, service.GetProperties(group).MountingHeight.Value, 6);
            Assert.Equal(10, Assert.Single(similar).FrameFamilyInstance.FamilyInstance.Location is LocationPoint point ? point.Point.X : 0, 6);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using SwitchRangeModels;
using SwitchRangeServices;
using Xunit;

namespace Tests.Commands
{
    public class EditFlowTests
    {
        [Fact]
        public void PickedPartLeadsToItsRangeAndToTheRangesConfiguredAlikeBesideALamp()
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
            FamilyInstance lamp = document.Add(new FamilyInstance { Symbol = PlacementTests.AddFamily(document, "Lamp") });
            var matcher = new SwitchRangePartMatcher();
            var service = new SwitchRangeGroupService(matcher, new SwitchRangePropertiesProvider(), matcher);
            FamilyInstance box = new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().First(i => i.Symbol.FamilyName == "Box");
            var uiDocument = new UIDocument(document);
            uiDocument.Selection.SetElementIds(new List<ElementId> { lamp.Id });
            uiDocument.Selection.Picks.Enqueue(new Reference(box));
            FamilyInstance pickedBox = new SwitchRangePickHelper(document, new SwitchRangeDocumentBuilder(uiDocument, new SwitchRangeSelectionFilter(matcher, matcher)), matcher, null, matcher).PickFamilyInstance();

            SwitchRangeGroup group = service.GetSwitchRangeGroup(pickedBox);
            var similar = new SimilarSwitchRangeGroupFinder(document, service, matcher, matcher).FindSimilarGroups(group);

            Assert.Equal("F_Frame_Aurora_M", group.FrameFamilyInstance.FamilyInstance.Symbol.FamilyName);
            Assert.Equal(2, group.JunctionBoxFamilyInstances.Count);
            Assert.Equal(1050, service.GetProperties(group).MountingHeight.Value, 6);
            Assert.Equal(10, Assert.Single(similar).FrameFamilyInstance.FamilyInstance.Location is LocationPoint point ? point.Point.X : 0, 6);
        }

        [Fact]
        public void RangesWithoutGangsCompareAsSimilar()
        {
            Assert.True(SwitchRangeGroupProperties.Empty.IsSimilar(SwitchRangeGroupProperties.Empty));
        }
    }
}
